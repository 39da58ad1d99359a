/*
 * Collection list response adding a list of lsfCollection rows to Result.
 */
using System.Collections.Generic;

namespace JDZJModel
{
    /// <summary>
    /// 收藏列表返回结果
    /// </summary>
    public class CollectionList : Result
    {
        public List<lsfCollection> dataList { get; set; }
    }
}
