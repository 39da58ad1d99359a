/*
 * Returns a yxKecheng in ajinfo, course, class and level lists, and a countInfo dictionary that is
 * kept apart from count.
 */
using System.Collections.Generic;

namespace JALLARAModel
{
    /// <summary>
    /// 课程返回结果
    /// </summary>
    public class KechengResult : Result
    {
        public yxKecheng ajinfo { get; set; }
        public List<yxKecheng> dataList { get; set; }
        public List<zenlerixKechengClass> list { get; set; }
        public List<yxKechengLevel> levelList { get; set; }
        /// <summary>
        /// Serializes as a JSON object whose property names are the dictionary keys.
        /// </summary>
        public Dictionary<string, int> countInfo { get; set; }
        public int count { get; set; }
    }
}
