/*
 * Manages a job seeker's list of blocked companies in jdzj_xianzhi. Each row pairs the seeker's
 * user id with the company's user id, so cxljdzj_cid matches jdzj_company.cxljdzj_uid. The list
 * method joins in company names and pages the result. Adding checks that the company exists and is
 * not already blocked before inserting, and removing deletes the pair. All three methods reject a
 * null item or non-positive ids with status 30001.
 */
using System.Collections.Generic;
using JDZJDAL;
using JDZJModel;

namespace JDZJBLL
{
    /// <summary>
    /// 求职者屏蔽企业：列表、屏蔽、取消屏蔽
    /// </summary>
    public class YbhXianzhiBll
    {
        /// <summary>
        /// 屏蔽企业列表（分页，默认每页 10 条）
        /// </summary>
        public Dictionary<string, object> GetBlackListByPage(ParaXianzhi item)
        {
            if (item == null || item.uid <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // A non-positive pageSize falls back to 10. The skip below is 0 for page 1 or lower,
            // otherwise (page - 1) × size, so page 3 with size 10 skips 20 rows.
            int size = item.pageSize <= 0 ? 10 : item.pageSize;
            var list = SqlHelper.GetList<lsfXianzhi>("select x.*,c.cxljdzj_name as cxljdzj_comName from jdzj_xianzhi x left join jdzj_company c on c.cxljdzj_uid=x.cxljdzj_cid where x.cxljdzj_uid=@uid order by x.cxljdzj_id desc limit @skip,@size",
                new { item.uid, skip = (item.page <= 1 ? 0 : item.page - 1) * size, size });
            // An empty page returns 30002 without a total, even when the page number only lies
            // past the last row.
            if (list.Count <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30002, "未查到数据");
            }
            var d = LsfUserBasicInfoBll.Ret(10001, "ok", "dataList", list);
            // total counts every blocked company of the user, not just the rows on this page.
            d.Add("total", SqlHelper.ScalarInt("select count(*) from jdzj_xianzhi where cxljdzj_uid=@uid", new { item.uid }));
            return d;
        }

        /// <summary>
        /// 屏蔽企业
        /// </summary>
        public Result AddBlackList(ParaXianzhi item)
        {
            if (item == null || item.uid <= 0 || item.cid <= 0)
            {
                return new Result { status = 30001, msg = "参数有误" };
            }
            // cid is matched against the company's user id, the same key the list join uses.
            if (SqlHelper.ScalarInt("select count(*) from jdzj_company where cxljdzj_uid=@cid", new { item.cid }) <= 0)
            {
                return new Result { status = 30002, msg = "企业不存在" };
            }
            if (SqlHelper.ScalarInt("select count(*) from jdzj_xianzhi where cxljdzj_uid=@uid and cxljdzj_cid=@cid", new { item.uid, item.cid }) > 0)
            {
                return new Result { status = 30003, msg = "已屏蔽该企业" };
            }
            SqlHelper.Insert("insert into jdzj_xianzhi (cxljdzj_uid,cxljdzj_cid) values (@uid,@cid)", new { item.uid, item.cid });
            return new Result { status = 10001, msg = "屏蔽成功" };
        }

        /// <summary>
        /// 取消屏蔽企业
        /// </summary>
        public Result RemoveBlackList(ParaXianzhi item)
        {
            if (item == null || item.uid <= 0 || item.cid <= 0)
            {
                return new Result { status = 30001, msg = "参数有误" };
            }
            // Success is judged by affected rows, so a pair that was never stored yields 30002.
            return SqlHelper.Execute("delete from jdzj_xianzhi where cxljdzj_uid=@uid and cxljdzj_cid=@cid", new { item.uid, item.cid }) > 0
                ? new Result { status = 10001, msg = "取消成功" } : new Result { status = 30002, msg = "未屏蔽该企业" };
        }
    }
}
