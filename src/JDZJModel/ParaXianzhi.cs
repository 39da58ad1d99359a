/*
 * Block-list input with paging, whose page size property is spelled pageSize.
 */
namespace JDZJModel
{
    /// <summary>
    /// 屏蔽企业参数（uid：求职者；cid：企业账号（用户）id）
    /// </summary>
    public class ParaXianzhi
    {
        public int uid { get; set; }
        public int cid { get; set; }
        public int page { get; set; }
        public int pageSize { get; set; }
    }
}
