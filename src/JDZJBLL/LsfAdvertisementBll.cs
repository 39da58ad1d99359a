/*
 * Returns one slot's ads as a status dictionary. It decrypts the request, queries jdzj_adv by lx,
 * ordered by sort and then id, and reports 30001 for bad input and for an empty result alike, or
 * 10001 with dataList.
 */
using System.Collections.Generic;
using JDZJDAL;
using JDZJModel;
using LsfComm;

namespace JDZJBLL
{
    /// <summary>
    /// 广告业务
    /// </summary>
    public class LsfAdvertisementBll
    {
        /// <summary>
        /// 广告列表：加密参数 {lx}（广告位）
        /// </summary>
        public object GetAdvList(ParaEncrypt item)
        {
            // A null item short-circuits to null here, which produces the parameter error below.
            var para = item == null ? null : AESOperator.DecryptJson<lsfAdvertisement>(item.data);
            if (para == null)
            {
                return new Dictionary<string, object> { { "status", 30001 }, { "msg", "参数有误" } };
            }
            var list = SqlHelper.GetList<lsfAdvertisement>("select * from jdzj_adv where cxljdzj_lx=@lx order by cxljdzj_sort,cxljdzj_id", new { para.lx });
            if (list.Count <= 0)
            {
                return new Dictionary<string, object> { { "status", 30001 }, { "msg", "未查到数据" } };
            }
            return new Dictionary<string, object> { { "status", 10001 }, { "msg", "ok" }, { "dataList", list } };
        }
    }
}
