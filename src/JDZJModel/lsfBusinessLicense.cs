/*
 * Holds a license record with type and status ints and a remark. addtime is kept as text, so no
 * date parsing happens in this class, and its format is whatever the writer supplies.
 */
namespace JDZJModel
{
    /// <summary>
    /// 营业执照
    /// </summary>
    public class lsfBusinessLicense
    {
        public int id { get; set; }
        public int uid { get; set; }
        public int type { get; set; }
        public string name { get; set; }
        public string code { get; set; }
        public string pic { get; set; }
        public int status { get; set; }
        public string remark { get; set; }
        public string addtime { get; set; }
    }
}
