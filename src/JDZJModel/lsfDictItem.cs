/*
 * Is a minimal id and name pair. The same shape serves any dictionary list it is filled from.
 */
namespace JDZJModel
{
    /// <summary>
    /// 字典项（单位类型、喜好、性别）
    /// </summary>
    public class lsfDictItem
    {
        public int id { get; set; }
        public string name { get; set; }
    }
}
