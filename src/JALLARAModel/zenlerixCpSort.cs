/*
 * Property bag holding two names and a pid integer; no hierarchy is built or checked here.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 产品分类
    /// </summary>
    public class zenlerixCpSort
    {
        public int id { get; set; }
        public int pid { get; set; }
        public string name { get; set; }
        public string ename { get; set; }
    }
}
