/*
 * Holds a single zenlerixUser in data; no list member exists.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 用户返回结果
    /// </summary>
    public class UserList : Result
    {
        public zenlerixUser data { get; set; }
    }
}
