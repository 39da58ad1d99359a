/*
 * Property bag for one category entry; pid and pic are stored as given, with no checking.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 课程分类
    /// </summary>
    public class zenlerixKechengClass
    {
        public int id { get; set; }
        public int pid { get; set; }
        public string name { get; set; }
        public string pic { get; set; }
    }
}
