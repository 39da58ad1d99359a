/*
 * Reads one company's public profile for display: the company row plus the names of its trade,
 * size, ownership type and area, and a count of its open job postings.
 */
using JDZJDAL;
using JDZJModel;

namespace JDZJBLL
{
    /// <summary>
    /// 公司公开信息
    /// </summary>
    public class LsfVComBll
    {
        /// <summary>
        /// 公司信息（带行业、规模、性质、地区名称与在线职位数），无此公司返回 null
        /// </summary>
        public lsfVCom GetSelect(int id)
        {
            // Left joins keep the company even when a lookup id matches no row; that name then
            // comes back null. The subquery counts jdzj_releasejob rows posted under the company's
            // user id with state 1.
            return SqlHelper.GetModel<lsfVCom>("select c.*,t.cxljdzj_name as cxljdzj_tradeName,s.cxljdzj_name as cxljdzj_sizeName,p.cxljdzj_name as cxljdzj_porpertyName,a.cxljdzj_name as cxljdzj_areaName,"
                + "(select count(*) from jdzj_releasejob j where j.cxljdzj_uid=c.cxljdzj_uid and j.cxljdzj_state=1) as cxljdzj_jobCount from jdzj_company c "
                + "left join jdzj_trade t on t.cxljdzj_id=c.cxljdzj_tradeid left join jdzj_comsize s on s.cxljdzj_id=c.cxljdzj_sizeid left join jdzj_companyporperty p on p.cxljdzj_id=c.cxljdzj_porpertyid "
                + "left join jdzj_area a on a.cxljdzj_id=c.cxljdzj_areaid where c.cxljdzj_id=@id", new { id });
        }
    }
}
