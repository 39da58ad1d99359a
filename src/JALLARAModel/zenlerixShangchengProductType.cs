/*
 * Id, pid and name triple with no logic.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 商城产品类型
    /// </summary>
    public class zenlerixShangchengProductType
    {
        public int id { get; set; }
        public int pid { get; set; }
        public string name { get; set; }
    }
}
