/*
 * Returns the enabled pop-ups (state 1) set for a ypid in jdzj_yptanchuang. One method returns the
 * first by cxljdzj_sort and then id, the other all of them in that order. Both decrypt the ypid
 * from the encrypted parameter and reject a missing or non-positive one with 30001.
 */
using System.Collections.Generic;
using JALLARAModel;
using JDZJDAL;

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
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // Ties in sort are broken by id, so the same row is picked on every call.
            var model = SqlHelper.GetModel<zenlerixYpTanchuang>("select * from jdzj_yptanchuang where cxljdzj_ypid=@ypid and cxljdzj_state=1 order by cxljdzj_sort,cxljdzj_id limit 1", new { para.ypid });
            return model == null ? LsfUserBasicInfoBll.Ret(30002, "返回数据为空") : new Dictionary<string, object> { { "status", 10001 }, { "msg", "ok" }, { "data", model } };
        }

        /// <summary>
        /// 首页弹窗2：加密参数 {ypid}，全部开启的弹窗
        /// </summary>
        public object GetGongfuYpInfo2(ParaEncrypt item)
        {
            var para = item == null ? null : ZenlerixComm.AESOperator.DecryptJson<zenlerixShangchengYp>(item.data);
            if (para == null || para.ypid <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            var list = SqlHelper.GetList<zenlerixYpTanchuang>("select * from jdzj_yptanchuang where cxljdzj_ypid=@ypid and cxljdzj_state=1 order by cxljdzj_sort,cxljdzj_id", new { para.ypid });
            // An empty list is not turned into 30002 here; it is passed to ShangchengEnvelope.List
            // along with its count.
            return ShangchengEnvelope.List(list, list.Count);
        }
    }
}
