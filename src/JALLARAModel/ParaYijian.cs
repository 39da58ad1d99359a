/*
 * Each call reads only its own members, so the rest stay 0 or null; mobiles is one string, so any
 * list it holds is split by its reader.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 加密参数内容：一键登录、用户状态、推荐、主页图片、通讯录等
    /// </summary>
    public class ParaYijian
    {
        public int uid { get; set; }
        public string accessToken { get; set; }
        public int type { get; set; }
        public int wstype { get; set; }
        public int state { get; set; }
        public int tuijian { get; set; }
        public int id { get; set; }
        public string pic { get; set; }
        public string mobiles { get; set; }
        public int page { get; set; }
        public int pagesize { get; set; }
    }
}
