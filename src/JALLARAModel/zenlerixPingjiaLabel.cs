/*
 * Plain id and name pair with no logic.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 评价标签
    /// </summary>
    public class zenlerixPingjiaLabel
    {
        public int id { get; set; }
        public string name { get; set; }
    }
}
