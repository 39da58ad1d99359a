/*
 * Adds a dataList of zenlerixBank to Result, with no single item or count.
 */
using System.Collections.Generic;

namespace JALLARAModel
{
    /// <summary>
    /// 银行返回结果
    /// </summary>
    public class BankResult : Result
    {
        public List<zenlerixBank> dataList { get; set; }
    }
}
