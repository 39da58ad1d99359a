/*
 * Has its own status and msg rather than deriving from Result, so no token; dataList holds
 * zenlerixNews_WordMoban.
 */
using System.Collections.Generic;

namespace JALLARAModel
{
    /// <summary>
    /// 宣传模板列表结果
    /// </summary>
    public class NewsWordMobanResult
    {
        public int status { get; set; }
        public string msg { get; set; }
        public List<zenlerixNews_WordMoban> dataList { get; set; }
    }
}
