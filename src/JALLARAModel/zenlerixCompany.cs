namespace JALLARAModel
{
    /// <summary>
    /// 企业
    /// </summary>
    public class zenlerixCompany
    {
        public int id { get; set; }
        public int uid { get; set; }
        public string name { get; set; }
        public string lxr { get; set; }
        public string phone { get; set; }
        public int isvip { get; set; }
        public string vipenddate { get; set; }
        public int state { get; set; }
    }
}
