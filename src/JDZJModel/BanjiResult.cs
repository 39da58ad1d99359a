/*
 * Class response adding a list of lsfBanji rows to Result.
 */
using System.Collections.Generic;

namespace JDZJModel
{
    /// <summary>
    /// 班级返回结果
    /// </summary>
    public class BanjiResult : Result
    {
        public List<lsfBanji> dataList { get; set; }
    }
}
