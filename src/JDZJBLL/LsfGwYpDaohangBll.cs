/*
 * Reads one site's navigation entries of a given type, joined to the navigation table for a second
 * name, and ordered by px and then id.
 */
using JDZJDAL;

namespace JDZJBLL.GwYpDaohang
{
    /// <summary>
    /// 国外研派导航
    /// </summary>
    public class LsfGwYpDaohangBll
    {
        /// <summary>
        /// 站点 ypid 的导航（lx 类型），带导航名称 dh_name2；读取器由调用方关闭
        /// </summary>
        public MySqlConnector.MySqlDataReader GetSelectList(int ypid, int lx)
        {
            // The left join keeps entries whose dh_id matches no navigation row, and their
            // dh_name2 column is then null.
            return SqlHelper.Reader("select g.*,d.cxljdzj_name2 as cxljdzj_dh_name2 from jdzj_gwypdaohang g left join jdzj_daohang d on d.cxljdzj_id=g.cxljdzj_dh_id where g.cxljdzj_ypid=@ypid and g.cxljdzj_lx=@lx order by g.cxljdzj_px,g.cxljdzj_id", new { ypid, lx });
        }
    }
}
