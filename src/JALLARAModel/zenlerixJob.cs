/*
 * Plain id, title and picture triple with no logic or validation.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 企业宣传图片
    /// </summary>
    public class zenlerixJob
    {
        public int id { get; set; }
        public string title { get; set; }
        public string pic { get; set; }
    }
}
