/*
 * Uploaded file list input with ypid, a fileName filter, lan, and paging by pageIndex and
 * pageSize.
 */
namespace JDZJModel
{
    /// <summary>
    /// 上传文件列表参数
    /// </summary>
    public class ParaUpfile
    {
        public int ypid { get; set; }
        public string fileName { get; set; }
        public int lan { get; set; }
        public int pageIndex { get; set; }
        public int pageSize { get; set; }
    }
}
