/*
 * Course order response adding a single int id field to Result.
 */
namespace JDZJModel
{
    /// <summary>
    /// 课程下单返回结果
    /// </summary>
    public class KechengOrderResult : Result
    {
        public int id { get; set; }
    }
}
