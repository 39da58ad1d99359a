/*
 * Follow list response adding a count and lsfGuanzhu rows to Result.
 */
using System.Collections.Generic;

namespace JDZJModel
{
    /// <summary>
    /// 关注列表返回结果
    /// </summary>
    public class GuanzhuResult : Result
    {
        public int count { get; set; }
        public List<lsfGuanzhu> dataList { get; set; }
    }
}
