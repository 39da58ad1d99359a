/*
 * Keeps count separate from dataList, so a total can differ from the number of rows returned.
 */
using System.Collections.Generic;

namespace JDZJModel
{
    /// <summary>
    /// 收藏职位列表返回结果
    /// </summary>
    public class StowJobResult : Result
    {
        public int count { get; set; }
        public List<lsfStowJob> dataList { get; set; }
    }
}
