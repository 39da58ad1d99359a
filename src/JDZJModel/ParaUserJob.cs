/*
 * Saved-job input pairing a user id with a job id, jid.
 */
namespace JDZJModel
{
    /// <summary>
    /// 用户收藏职位参数
    /// </summary>
    public class ParaUserJob
    {
        public int uid { get; set; }
        public int jid { get; set; }
    }
}
