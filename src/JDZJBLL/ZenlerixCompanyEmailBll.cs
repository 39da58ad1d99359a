/*
 * Pages through the job-application feedback emails received by one enterprise account, newest
 * first, and reports the total for that account.
 */
using JALLARAModel;
using JDZJDAL;

namespace JDZJBLL
{
    /// <summary>
    /// 求职反馈邮件
    /// </summary>
    public class ZenlerixCompanyEmailBll
    {
        /// <summary>
        /// 企业收到的求职反馈邮件（分页）
        /// </summary>
        public CompanyEmailResult GetCompanyEmailList(zenlerixCompanyEmail item)
        {
            if (item == null || item.uid <= 0)
            {
                return new CompanyEmailResult { status = 30001, msg = "参数有误" };
            }
            int p, size;
            YbhUserBll.Paging(item.page, item.pagesize, out p, out size);
            // The same args serve both queries, and the count query ignores skip and size. If
            // Paging yields p 3 and size 10, skip is 20.
            var args = new { item.uid, skip = (p - 1) * size, size };
            var list = SqlHelper.GetList<zenlerixCompanyEmail>("select * from jdzj_companyemail where cxljdzj_uid=@uid order by cxljdzj_id desc limit @skip,@size", args);
            if (list.Count == 0)
            {
                return new CompanyEmailResult { status = 30002, msg = "返回数据为空" };
            }
            // The total is queried only when the page has rows, so a page past the end returns
            // 30002.
            return new CompanyEmailResult { status = 10001, msg = "ok", dataList = list, count = SqlHelper.ScalarInt("select count(*) from jdzj_companyemail where cxljdzj_uid=@uid", args) };
        }
    }
}
