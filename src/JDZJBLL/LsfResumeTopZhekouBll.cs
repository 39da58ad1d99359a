/*
 * Returns the top-placement day options for one lanmu, ordered by day count and wrapped in a
 * status result.
 */
using JDZJDAL;
using JDZJModel;

namespace JDZJBLL
{
    /// <summary>
    /// 简历置顶天数优惠
    /// </summary>
    public class LsfResumeTopZhekouBll
    {
        /// <summary>
        /// 栏目的置顶天数、优惠价与原价
        /// </summary>
        public object GetZhekouDaysList(int uid, int lanmu)
        {
            // uid only gates the call, because the query filters by lanmu alone.
            if (uid <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            var list = SqlHelper.GetList<lsfResumeTopZhekou>("select * from jdzj_resumetopzhekou where cxljdzj_lanmu=@lanmu order by cxljdzj_days", new { lanmu });
            // When no rows match, the result is status 30002, not an empty list.
            return list.Count <= 0 ? LsfUserBasicInfoBll.Ret(30002, "未查到数据") : LsfUserBasicInfoBll.Ret(10001, "ok", "dataList", list);
        }
    }
}
