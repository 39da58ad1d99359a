/*
 * Plain id and name pair with no logic or validation.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 公司性质
    /// </summary>
    public class zenlerixCompanyPorperty
    {
        public int id { get; set; }
        public string name { get; set; }
    }
}
