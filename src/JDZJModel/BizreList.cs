/*
 * Talk list response adding a list of lsfBizre rows to Result.
 */
using System.Collections.Generic;

namespace JDZJModel
{
    /// <summary>
    /// 宣讲列表返回结果
    /// </summary>
    public class BizreList : Result
    {
        public List<lsfBizre> dataList { get; set; }
    }
}
