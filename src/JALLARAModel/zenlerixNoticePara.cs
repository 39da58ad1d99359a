namespace JALLARAModel
{
    /// <summary>
    /// 消息查询参数：AppointRole 接收角色 1个人 2企业，0 全部；ids 为逗号分隔的消息 id
    /// </summary>
    public class zenlerixNoticePara
    {
        public int uid { get; set; }
        public int id { get; set; }
        public string ids { get; set; }
        public int type { get; set; }
        public int otherUid { get; set; }
        public int AppointRole { get; set; }
        public int pageIndex { get; set; }
        public int pageSize { get; set; }
    }
}
