/*
 * Area response extending Result with one area and a list of areas.
 */
using System.Collections.Generic;

namespace JDZJModel
{
    /// <summary>
    /// 地区返回结果
    /// </summary>
    public class AreaResult : Result
    {
        public lsfArea data { get; set; }
        public List<lsfArea> dataList { get; set; }
    }
}
