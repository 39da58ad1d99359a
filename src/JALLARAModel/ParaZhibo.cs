/*
 * begintime, jobids and uids are strings, so times and id lists are parsed by whoever reads them;
 * ints such as state and page default to 0.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 直播加密参数内容：直播、预告、认证、关注状态（uids 逗号分隔）
    /// </summary>
    public class ParaZhibo
    {
        public int id { get; set; }
        public int uid { get; set; }
        public string title { get; set; }
        public string pic { get; set; }
        public string begintime { get; set; }
        public string jobids { get; set; }
        public int state { get; set; }
        public string name { get; set; }
        public string idcard { get; set; }
        public string uids { get; set; }
        public int page { get; set; }
        public int pagesize { get; set; }
    }
}
