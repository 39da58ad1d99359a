namespace JDZJModel
{
    /// <summary>
    /// 公司信息参数
    /// </summary>
    public class ParaVCom
    {
        public int id { get; set; }
    }
}
