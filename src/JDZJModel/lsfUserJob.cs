/*
 * A saved-job row: uid and jid, with the job and company names copied in as text.
 */
namespace JDZJModel
{
    /// <summary>
    /// 用户收藏职位
    /// </summary>
    public class lsfUserJob
    {
        public int id { get; set; }
        public int uid { get; set; }
        public int jid { get; set; }
        public string jobname { get; set; }
        public string comname { get; set; }
        public string addtime { get; set; }
    }
}
