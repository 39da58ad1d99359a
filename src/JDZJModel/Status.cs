/*
 * Uses explicit five-digit codes. Any other integer still casts to this enum without error.
 */
namespace JDZJModel
{
    /// <summary>
    /// 返回状态码
    /// </summary>
    public enum Status
    {
        Success = 10001,
        ParamsError = 30001,
        SelectNull = 30002
    }
}
