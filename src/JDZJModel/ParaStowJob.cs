/*
 * Holds only uid plus page and pagesize.
 */
namespace JDZJModel
{
    /// <summary>
    /// 收藏职位、关注企业列表参数
    /// </summary>
    public class ParaStowJob
    {
        public int uid { get; set; }
        public int page { get; set; }
        public int pagesize { get; set; }
    }
}
