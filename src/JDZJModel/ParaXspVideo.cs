namespace JDZJModel
{
    /// <summary>
    /// 职场秀视频企业关联参数：vid 视频，cid 企业用户，jobids 职位（逗号分隔）
    /// </summary>
    public class ParaXspVideo
    {
        public int vid { get; set; }
        public int cid { get; set; }
        public string jobids { get; set; }
    }
}
