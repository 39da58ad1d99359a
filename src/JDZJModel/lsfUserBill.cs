namespace JDZJModel
{
    /// <summary>
    /// RPO 服务费账单统计参数（year 为空取今年）
    /// </summary>
    public class lsfUserBill
    {
        public int uid { get; set; }
        public int year { get; set; }
    }
}
