/*
 * Resume view input holding uid, the resume id, jaID, kzid, cuid and wstype.
 */
namespace JDZJModel
{
    /// <summary>
    /// 查看简历参数
    /// </summary>
    public class ParaVResume
    {
        public int uid { get; set; }
        public int id { get; set; }
        public int jaID { get; set; }
        public int kzid { get; set; }
        public int cuid { get; set; }
        public int wstype { get; set; }
    }
}
