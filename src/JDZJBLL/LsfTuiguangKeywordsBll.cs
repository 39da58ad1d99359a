/*
 * Lists the promotion keywords ordered by their sort column. It returns 30001 when the table is
 * empty and otherwise returns the rows as dataList.
 */
using System.Collections.Generic;
using JDZJDAL;
using JDZJModel;

namespace JDZJBLL
{
    /// <summary>
    /// 推广动态关键词
    /// </summary>
    public class LsfTuiguangKeywordsBll
    {
        /// <summary>
        /// 推广动态可选的关键词
        /// </summary>
        public Dictionary<string, object> GetTgKeywords(ParaEncrypt obj)
        {
            var list = SqlHelper.GetList<lsfDictItem>("select * from jdzj_tuiguangkeywords order by cxljdzj_sort");
            return list.Count <= 0 ? LsfUserBasicInfoBll.Ret(30001, "未查到数据") : LsfUserBasicInfoBll.Ret(10001, "ok", "dataList", list);
        }
    }
}
