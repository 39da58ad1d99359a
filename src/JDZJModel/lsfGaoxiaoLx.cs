/*
 * Represents a type row with a name and an integer sort that reads 0 when unset.
 */
namespace JDZJModel
{
    /// <summary>
    /// 高校类型（985、211、双一流等）
    /// </summary>
    public class lsfGaoxiaoLx
    {
        public int id { get; set; }
        public string name { get; set; }
        public int sort { get; set; }
    }
}
