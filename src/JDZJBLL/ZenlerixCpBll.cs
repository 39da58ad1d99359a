/*
 * Reads a site's product catalogue from jdzj_cp. It returns either a filtered, paged list with its
 * total, or one product whose view count is raised on read.
 */
using JALLARAModel;
using JDZJDAL;
using MySqlConnector;

namespace JDZJBLL.Cp
{
    /// <summary>
    /// 产品目录
    /// </summary>
    public class ZenlerixCpBll
    {
        /// <summary>
        /// 站点 ypid 的产品：一级/二级分类（0 为不限）、名称模糊查找；px 为 1 时按浏览量，否则按时间。返回总数与当前页读取器（调用方关闭）
        /// </summary>
        public tempCpList GetCpList(int ypid, int sort1, int sort2, string proName, int px, int pageIndex, int pageSize)
        {
            // The count and the page query share this clause, so both apply the same filters. A
            // category of 0 or an empty name disables that filter.
            const string from = " from jdzj_cp where cxljdzj_ypid=@ypid and (@sort1=0 or cxljdzj_sort_id=@sort1) and (@sort2=0 or cxljdzj_sort2_id=@sort2) and (@name='' or cxljdzj_cpname like concat('%',@name,'%'))";
            // A null name is treated as empty. pageIndex 2 with pageSize 20 gives skip 20.
            var args = new { ypid, sort1, sort2, name = proName ?? "", skip = (pageIndex - 1) * pageSize, size = pageSize };
            var result = new tempCpList { count = SqlHelper.ScalarInt("select count(*)" + from, args) };
            if (result.count > 0)
            {
                // The page reader is opened only when the total is above zero; otherwise dr is
                // left unset.
                result.dr = SqlHelper.Reader("select *" + from + (px == 1 ? " order by cxljdzj_htc desc,cxljdzj_id desc" : " order by cxljdzj_date desc,cxljdzj_id desc") + " limit @skip,@size", args);
            }
            return result;
        }

        /// <summary>
        /// 产品详情（浏览量加一）；读取器由调用方关闭
        /// </summary>
        public MySqlDataReader GetCpInfo(int ypid, int cpid)
        {
            // The view count is raised before the read, so the returned row already includes this
            // view. Both statements are limited to ypid.
            SqlHelper.Execute("update jdzj_cp set cxljdzj_htc=cxljdzj_htc+1 where cxljdzj_id=@cpid and cxljdzj_ypid=@ypid", new { ypid, cpid });
            return SqlHelper.Reader("select * from jdzj_cp where cxljdzj_id=@cpid and cxljdzj_ypid=@ypid", new { ypid, cpid });
        }
    }
}
