/*
 * Id and name with two int links, gxid and yxid, which are not checked here.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 专业
    /// </summary>
    public class zenlerixZhuanye
    {
        public int id { get; set; }
        public int gxid { get; set; }
        public int yxid { get; set; }
        public string name { get; set; }
    }
}
