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
            const string where = " from jdzj_cp where cxljdzj_ypid=@ypid and (@sort1=0 or cxljdzj_sort_id=@sort1) and (@sort2=0 or cxljdzj_sort2_id=@sort2) and (@name='' or cxljdzj_cpname like concat('%',@name,'%'))";
            var args = new { ypid, sort1, sort2, name = proName ?? "", skip = (pageIndex - 1) * pageSize, size = pageSize };
            var result = new tempCpList { count = SqlHelper.ScalarInt("select count(*)" + where, args) };
            if (result.count > 0)
            {
                result.dr = SqlHelper.Reader("select *" + where + (px == 1 ? " order by cxljdzj_htc desc,cxljdzj_id desc" : " order by cxljdzj_date desc,cxljdzj_id desc") + " limit @skip,@size", args);
            }
            return result;
        }

        /// <summary>
        /// 产品详情（浏览量加一）；读取器由调用方关闭
        /// </summary>
        public MySqlDataReader GetCpInfo(int ypid, int cpid)
        {
            SqlHelper.Execute("update jdzj_cp set cxljdzj_htc=cxljdzj_htc+1 where cxljdzj_id=@cpid and cxljdzj_ypid=@ypid", new { ypid, cpid });
            return SqlHelper.Reader("select * from jdzj_cp where cxljdzj_id=@cpid and cxljdzj_ypid=@ypid", new { ypid, cpid });
        }
    }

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

namespace JDZJBLL.Yp
{
    /// <summary>
    /// 站点首页弹窗
    /// </summary>
    public class ZenlerixYpBll
    {
        /// <summary>
        /// 首页弹窗：加密参数 {ypid}，取排序最前的一个
        /// </summary>
        public object GetGongfuYpInfo(ParaEncrypt item)
        {
            var para = item == null ? null : ZenlerixComm.AESOperator.DecryptJson<zenlerixShangchengYp>(item.data);
            if (para == null || para.ypid <= 0)
            {
                return ShangchengEnvelope.Fail(30001, "参数有误");
            }
            var model = SqlHelper.GetModel<zenlerixYpTanchuang>("select * from jdzj_yptanchuang where cxljdzj_ypid=@ypid and cxljdzj_state=1 order by cxljdzj_sort,cxljdzj_id limit 1", new { para.ypid });
            return model == null ? ShangchengEnvelope.Fail(30002, "返回数据为空") : new System.Collections.Generic.Dictionary<string, object> { { "status", 10001 }, { "msg", "ok" }, { "data", model } };
        }

        /// <summary>
        /// 首页弹窗2：加密参数 {ypid}，全部开启的弹窗
        /// </summary>
        public object GetGongfuYpInfo2(ParaEncrypt item)
        {
            var para = item == null ? null : ZenlerixComm.AESOperator.DecryptJson<zenlerixShangchengYp>(item.data);
            if (para == null || para.ypid <= 0)
            {
                return ShangchengEnvelope.Fail(30001, "参数有误");
            }
            var list = SqlHelper.GetList<zenlerixYpTanchuang>("select * from jdzj_yptanchuang where cxljdzj_ypid=@ypid and cxljdzj_state=1 order by cxljdzj_sort,cxljdzj_id", new { para.ypid });
            return ShangchengEnvelope.List(list, list.Count);
        }
    }
}
