/*
 * Carries a count, a single talk record and a talk list. Any of them may be left unset.
 */
using System.Collections.Generic;

namespace JDZJModel
{
    /// <summary>
    /// 宣讲会返回结果
    /// </summary>
    public class XuanjianghuiResult : Result
    {
        public int count { get; set; }
        public lsfXuanjianghui data { get; set; }
        public List<lsfXuanjianghui> dataList { get; set; }
    }
}
