/*
 * Adds one zenlerixUserOrder and a payString string to Result's status, msg and token.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 用户订单返回结果
    /// </summary>
    public class UserOrderResult : Result
    {
        public zenlerixUserOrder data { get; set; }
        public string payString { get; set; }
    }
}
