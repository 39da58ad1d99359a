/*
 * Pairs a decimal money amount with integer integral and give values. No total is computed from
 * them in this class.
 */
namespace JDZJModel
{
    /// <summary>
    /// 积分充值项（lx：0 普通版，1 涉教版）
    /// </summary>
    public class lsfIntegralRechargeItem
    {
        public int id { get; set; }
        public decimal money { get; set; }
        public int integral { get; set; }
        public int give { get; set; }
        public int lx { get; set; }
    }
}
