/*
 * Property bag for one entry plus the paging inputs pageIndex and pageSize; date stays a string.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 专业（pid：上级专业，0为大类）
    /// </summary>
    public class zenlerixProfessional
    {
        public int id { get; set; }
        public string name { get; set; }
        public int pid { get; set; }
        public string date { get; set; }
        public int pageIndex { get; set; }
        public int pageSize { get; set; }
    }
}
