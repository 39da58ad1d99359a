/*
 * Besides int id, uid and paging, ids, jobId, areaId and their name fields are all strings, so any
 * list splitting or number parsing happens where they are read.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 一键求职参数
    /// </summary>
    public class ParaOnebuttonJob
    {
        public int id { get; set; }
        public int uid { get; set; }
        public string ids { get; set; }
        public string jobId { get; set; }
        public string jobName { get; set; }
        public string areaId { get; set; }
        public string areaName { get; set; }
        public string moneyName { get; set; }
        public int page { get; set; }
        public int pagesize { get; set; }
    }
}
