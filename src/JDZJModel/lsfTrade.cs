/*
 * An industry option: an integer id and a display name, and nothing else.
 */
namespace JDZJModel
{
    /// <summary>
    /// 行业
    /// </summary>
    public class lsfTrade
    {
        public int id { get; set; }
        public string name { get; set; }
    }
}
