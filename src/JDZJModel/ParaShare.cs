namespace JDZJModel
{
    /// <summary>
    /// 分享参数（type：1 资讯 2 问答 3 视频 4 社交动态）
    /// </summary>
    public class ParaShare
    {
        public int id { get; set; }
        public int type { get; set; }
    }
}
