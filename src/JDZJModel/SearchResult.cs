/*
 * Sets count independently of dataList, so count need not equal the number of rows in the list.
 */
using System.Collections.Generic;

namespace JDZJModel
{
    /// <summary>
    /// 搜索返回结果
    /// </summary>
    public class SearchResult : Result
    {
        public int count { get; set; }
        public List<lsfSearch> dataList { get; set; }
    }
}
