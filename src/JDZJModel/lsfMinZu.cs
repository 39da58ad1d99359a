/*
 * Is a bare id and name pair for a lookup list.
 */
namespace JDZJModel
{
    /// <summary>
    /// 民族
    /// </summary>
    public class lsfMinZu
    {
        public int id { get; set; }
        public string name { get; set; }
    }
}
