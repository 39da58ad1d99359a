/*
 * News response adding a count, one article and an article list to Result; NewsAreaResult reuses
 * it unchanged.
 */
using System.Collections.Generic;

namespace JDZJModel
{
    /// <summary>
    /// 资讯返回结果
    /// </summary>
    public class NewsResult : Result
    {
        public int count { get; set; }
        public lsfNews data { get; set; }
        public List<lsfNews> dataList { get; set; }
    }
}
