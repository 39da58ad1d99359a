/*
 * A social post row that also carries the publisher's name and photo, a distance, a picture list
 * and the page and pagesize fields, all in one mutable type.
 */
using System.Collections.Generic;

namespace JDZJModel
{
    /// <summary>
    /// 社交动态（lx：1 说说 2 文章）；列表行含发布者名称头像、距离与图片
    /// </summary>
    public class lsfShejiaoNews
    {
        public int id { get; set; }
        public int uid { get; set; }
        public int lx { get; set; }
        public string title { get; set; }
        public string content { get; set; }
        public string pic { get; set; }
        /// <summary>
        /// The coordinates are stored as strings, so any distance math must parse them first.
        /// </summary>
        public string lng { get; set; }
        public string lat { get; set; }
        public string city { get; set; }
        public int isjing { get; set; }
        public string jingend { get; set; }
        public int hits { get; set; }
        public string addtime { get; set; }
        public string name { get; set; }
        public string photo { get; set; }
        public double juli { get; set; }
        /// <summary>
        /// This has no initializer, so pics is null until a caller assigns a list.
        /// </summary>
        public List<lsfNewsPic> pics { get; set; }
        public int page { get; set; }
        public int pagesize { get; set; }
    }
}
