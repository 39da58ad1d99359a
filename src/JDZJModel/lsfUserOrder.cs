namespace JDZJModel
{
    /// <summary>
    /// 用户订单
    /// </summary>
    public class lsfUserOrder
    {
        public int id { get; set; }
        public string ordernum { get; set; }
        public int uid { get; set; }
        public int type { get; set; }
        public int resid { get; set; }
        public int days { get; set; }
        public decimal price { get; set; }
        public int ispay { get; set; }
        public int iseffect { get; set; }
        public int wstype { get; set; }
        public string addtime { get; set; }
    }
}
