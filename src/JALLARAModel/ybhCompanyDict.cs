/*
 * Bare id and name pair, used as the element type of YbhCompanyDictResult.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 企业行业、性质、规模字典项
    /// </summary>
    public class ybhCompanyDict
    {
        public int id { get; set; }
        public string name { get; set; }
    }
}
