/*
 * Mixes dictionary fields (pid, type, jianzhi, hot) with company fields (uid, comname, addtime).
 * Fields that a given use does not fill keep their defaults.
 */
namespace JDZJModel
{
    /// <summary>
    /// 职位名称字典项（最新招聘时 id、name 为职位，uid、comname 为企业）
    /// </summary>
    public class lsfJob
    {
        public int id { get; set; }
        public string name { get; set; }
        public int pid { get; set; }
        public int type { get; set; }
        public int jianzhi { get; set; }
        public int hot { get; set; }
        public int uid { get; set; }
        public string comname { get; set; }
        public string addtime { get; set; }
    }
}
