namespace JDZJModel
{
    /// <summary>
    /// 加密参数：data 为 AESOperator 加密后的 JSON 字符串
    /// </summary>
    public class ParaEncrypt
    {
        public string data { get; set; }
    }
}
