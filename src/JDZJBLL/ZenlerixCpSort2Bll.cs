using JALLARAModel;
using JDZJDAL;
using MySqlConnector;

namespace JDZJBLL.Cp
{
    /// <summary>
    /// 产品二级分类
    /// </summary>
    public class ZenlerixCpSort2Bll
    {
        /// <summary>
        /// 站点 ypid 的二级分类（sortid 大于 0 时限定一级分类），px 为 1 时倒序；读取器由调用方关闭
        /// </summary>
        public MySqlDataReader GetSort2List(int ypid, int sortid, int px)
        {
            return SqlHelper.Reader("select * from jdzj_cpsort2 where cxljdzj_ypid=@ypid and (@sortid=0 or cxljdzj_sort_id=@sortid) order by cxljdzj_px" + (px == 1 ? " desc" : "") + ",cxljdzj_id", new { ypid, sortid });
        }
    }
}
