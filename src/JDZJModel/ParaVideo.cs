/*
 * Video input shared across several calls, so any of id, uid, cid, typeid, keyword, view, isQixuan
 * and the paging fields that a call leaves unset keeps its default of 0 or null.
 */
namespace JDZJModel
{
    /// <summary>
    /// 视频参数：列表、详情、删除、报名、播放量、权限（加密参数的内容同此）
    /// </summary>
    public class ParaVideo
    {
        public int id { get; set; }
        public int uid { get; set; }
        public int cid { get; set; }
        public int typeid { get; set; }
        public string keyword { get; set; }
        public int view { get; set; }
        public int isQixuan { get; set; }
        public int page { get; set; }
        public int pagesize { get; set; }
    }
}
