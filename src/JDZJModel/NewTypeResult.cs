/*
 * News category response adding a list of lsfNewType rows to Result.
 */
using System.Collections.Generic;

namespace JDZJModel
{
    /// <summary>
    /// 资讯分类返回结果
    /// </summary>
    public class NewTypeResult : Result
    {
        public List<lsfNewType> dataList { get; set; }
    }
}
