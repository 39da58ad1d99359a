/*
 * An upload record. filesize and date are strings, so any arithmetic or ordering on them needs
 * parsing first.
 */
namespace JDZJModel
{
    /// <summary>
    /// 上传文件
    /// </summary>
    public class lsfUpfile
    {
        public int id { get; set; }
        public string filename { get; set; }
        public string filesize { get; set; }
        public string fileadd { get; set; }
        public string date { get; set; }
    }
}
