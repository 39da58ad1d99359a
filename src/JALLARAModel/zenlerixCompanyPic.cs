/*
 * Plain property bag for one album entry; pic and addtime are plain strings with no validation.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 企业相册
    /// </summary>
    public class zenlerixCompanyPic
    {
        public int id { get; set; }
        public int uid { get; set; }
        public string title { get; set; }
        public string pic { get; set; }
        public string addtime { get; set; }
    }
}
