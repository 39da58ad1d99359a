/*
 * Wraps a list result for the shop endpoints into the shared status dictionary.
 */
using System.Collections.Generic;
using JALLARAModel;
using JDZJDAL;

namespace JDZJBLL
{
    /// <summary>
    /// 商城结果封装
    /// </summary>
    internal static class ShangchengEnvelope
    {
        public static Dictionary<string, object> List<T>(List<T> list, int count)
        {
            // count comes from the caller, not from list.Count, so it can be a total across pages.
            // An empty list gets the 30002 reply instead.
            return list.Count == 0 ? LsfUserBasicInfoBll.Ret(30002, "返回数据为空") : new Dictionary<string, object> { { "status", 10001 }, { "msg", "ok" }, { "dataList", list }, { "count", count } };
        }
    }
}
