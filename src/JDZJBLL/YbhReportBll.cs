/*
 * Serves the fixed list of feedback texts and stores a complaint or suggestion for the logged-in
 * user.
 */
using JDZJDAL;
using JDZJModel;

namespace JDZJBLL
{
    /// <summary>
    /// 意见反馈、投诉建议业务
    /// </summary>
    public class YbhReportBll
    {
        /// <summary>
        /// 意见反馈文本（可选的反馈内容）
        /// </summary>
        public ReportResult GetReportList()
        {
            var list = SqlHelper.GetList<lsfReportText>("select * from jdzj_reporttext order by cxljdzj_id");
            // An empty list returns 30001 here, where the other lists in this layer use 30002.
            if (list.Count <= 0)
            {
                return new ReportResult { status = 30001, msg = "未查到数据" };
            }
            return new ReportResult { status = 10001, msg = "ok", dataList = list };
        }

        /// <summary>
        /// 当前登录用户提交投诉建议
        /// </summary>
        public ReportResult Report(ParaReport item)
        {
            // The reporter comes from the request token; a missing user or blank content is
            // rejected before anything is written.
            var user = LsfAuthHelp.GenerateToken.GetTokenModel("");
            if (user == null || item == null || string.IsNullOrWhiteSpace(item.content))
            {
                return new ReportResult { status = 30001, msg = "参数有误" };
            }
            // Content is trimmed, a null phone becomes "", and the date is taken from the database
            // clock.
            SqlHelper.Execute("insert into jdzj_report (cxljdzj_uid,cxljdzj_lx,cxljdzj_objId,cxljdzj_content,cxljdzj_tel,cxljdzj_date) values (@uid,@lx,@objId,@content,@tel,now())",
                new { uid = user.id, item.lx, item.objId, content = item.content.Trim(), tel = item.tel ?? "" });
            return new ReportResult { status = 10001, msg = "提交成功" };
        }
    }
}
