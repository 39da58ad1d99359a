namespace JDZJModel
{
    /// <summary>
    /// 问答参数（wid 问题 id，touid 被邀请人，type：0 最新 1 最热）
    /// </summary>
    public class ParaWenda
    {
        public int id { get; set; }
        public int uid { get; set; }
        public int wid { get; set; }
        public int touid { get; set; }
        public int type { get; set; }
        public int page { get; set; }
        public int pagesize { get; set; }
    }
}
