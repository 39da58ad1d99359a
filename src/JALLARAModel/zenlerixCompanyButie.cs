/*
 * money is decimal, so base-10 values stay exact; ids is one string, so any list it holds is split
 * by its reader.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 企业招聘补贴
    /// </summary>
    public class zenlerixCompanyButie
    {
        public int id { get; set; }
        public int uid { get; set; }
        public string ids { get; set; }
        public string title { get; set; }
        public decimal money { get; set; }
        public string content { get; set; }
        public string addtime { get; set; }
    }
}
