/*
 * Property bag for one template: id plus title, picture and content strings, with no logic.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 宣传模板
    /// </summary>
    public class zenlerixNews_WordMoban
    {
        public int id { get; set; }
        public string title { get; set; }
        public string pic { get; set; }
        public string content { get; set; }
    }
}
