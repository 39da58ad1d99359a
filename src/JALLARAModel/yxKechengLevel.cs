/*
 * Holds an int id, a kcdj string and a gxly int.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 课程等级与升级条件
    /// </summary>
    public class yxKechengLevel
    {
        public int id { get; set; }
        public string kcdj { get; set; }
        public int gxly { get; set; }
    }
}
