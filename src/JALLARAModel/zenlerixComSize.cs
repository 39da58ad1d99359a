/*
 * Element type of ComSizeResult: an int id and a name.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 公司规模
    /// </summary>
    public class zenlerixComSize
    {
        public int id { get; set; }
        public string name { get; set; }
    }
}
