namespace JDZJModel
{
    /// <summary>
    /// 留言参数：ypid 站点 id，lxr 联系人
    /// </summary>
    public class ParaLeaveword
    {
        public int ypid { get; set; }
        public string lxr { get; set; }
        public string phone { get; set; }
        public string content { get; set; }
    }
}
