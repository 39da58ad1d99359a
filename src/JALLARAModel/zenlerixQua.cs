/*
 * Plain id and name pair with no logic or checks.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 证书
    /// </summary>
    public class zenlerixQua
    {
        public int id { get; set; }
        public string name { get; set; }
    }
}
