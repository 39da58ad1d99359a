/*
 * A schedule slot: id and name, with the start and end times kept as strings.
 */
namespace JDZJModel
{
    /// <summary>
    /// 代理商报名档期
    /// </summary>
    public class lsfWTime
    {
        public int id { get; set; }
        public string name { get; set; }
        public string startTime { get; set; }
        public string endTime { get; set; }
    }
}
