/*
 * A public company view. It holds contact and profile text, resolved names for trade, size,
 * property and area, and an integer jobCount.
 */
namespace JDZJModel
{
    /// <summary>
    /// 公司公开信息
    /// </summary>
    public class lsfVCom
    {
        public int id { get; set; }
        public int uid { get; set; }
        public string name { get; set; }
        public string lxr { get; set; }
        public string phone { get; set; }
        public string address { get; set; }
        public string intro { get; set; }
        public string logo { get; set; }
        public string tradeName { get; set; }
        public string sizeName { get; set; }
        public string porpertyName { get; set; }
        public string areaName { get; set; }
        /// <summary>
        /// jobCount starts at 0 when it is not set.
        /// </summary>
        public int jobCount { get; set; }
    }
}
