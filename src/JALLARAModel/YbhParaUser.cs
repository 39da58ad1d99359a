/*
 * Lookup body with keyword and mobile strings and uid, myuid, type and paging ints; omitted
 * strings bind as null, ints as 0.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 视频招聘用户参数
    /// </summary>
    public class YbhParaUser
    {
        public int uid { get; set; }
        public int myuid { get; set; }
        public string keyword { get; set; }
        public string mobile { get; set; }
        public int type { get; set; }
        public int page { get; set; }
        public int pagesize { get; set; }
    }
}
