using JALLARAModel;
using JDZJDAL;
using MySqlConnector;

namespace JDZJBLL.Cp
{
    /// <summary>
    /// 产品一级分类
    /// </summary>
    public class ZenlerixCpSortBll
    {
        /// <summary>
        /// 站点 ypid 的一级分类，px 为 1 时倒序；读取器由调用方关闭
        /// </summary>
        public MySqlDataReader GetSortList(int ypid, int px)
        {
            return SqlHelper.Reader("select * from jdzj_cpsort where cxljdzj_ypid=@ypid order by cxljdzj_px" + (px == 1 ? " desc" : "") + ",cxljdzj_id", new { ypid });
        }
    }
}
