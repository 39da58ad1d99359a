/*
 * Product category query with three ints, each 0 when the request omits it.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 产品分类查询参数
    /// </summary>
    public class ParaCpSort
    {
        public int ypid { get; set; }
        public int sortid { get; set; }
        public int px { get; set; }
    }
}
