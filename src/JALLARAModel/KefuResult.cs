/*
 * Adds one zenlerixKefu in data to Result; there is no list form.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 客服资料返回结果
    /// </summary>
    public class KefuResult : Result
    {
        public zenlerixKefu data { get; set; }
    }
}
