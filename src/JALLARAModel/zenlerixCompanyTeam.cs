/*
 * Plain property bag for one team entry; pic, intro and addtime are free strings with no checking.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 企业团队风采
    /// </summary>
    public class zenlerixCompanyTeam
    {
        public int id { get; set; }
        public int uid { get; set; }
        public string name { get; set; }
        public string pic { get; set; }
        public string intro { get; set; }
        public string addtime { get; set; }
    }
}
