namespace JDZJModel
{
    /// <summary>
    /// 保存频道订阅参数：ids 为按顺序排列的频道 id，逗号分隔
    /// </summary>
    public class ParaUNewTypeSave
    {
        public int uid { get; set; }
        public string ids { get; set; }
    }
}
