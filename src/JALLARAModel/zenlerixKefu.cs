/*
 * Property bag of support contact details; it has no id, and every contact value is a plain string
 * with no format check.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 客服资料（lx：1个人 2企业）
    /// </summary>
    public class zenlerixKefu
    {
        public string kefuName { get; set; }
        public string kefuTel { get; set; }
        public string kefu400Tel { get; set; }
        public string kefuQq { get; set; }
        public int lx { get; set; }
    }
}
