/*
 * Extends Result with a subscription list that defaults to null, not to an empty list.
 */
using System.Collections.Generic;

namespace JDZJModel
{
    /// <summary>
    /// 订阅列表返回结果
    /// </summary>
    public class VDingyueResult : Result
    {
        public List<lsfVDingyue> dataList { get; set; }
    }
}
