/*
 * Property bag that is both an event record and a search request, since keyword, page and pagesize
 * sit beside the stored fields. The type, state and status codes are plain ints here, so no value
 * outside the listed codes is rejected. The time fields are strings whose ordering depends on
 * their text, and province and city are strings rather than int codes.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 宣讲会/选拔会（type：0 云宣讲会 1 双选会 2 直播宣讲会；state：0 草稿 1 审核中 2 已发布 3 业务员取消 4 管理员取消 5 订单完成；status：1 允许报名 0 禁止）
    /// </summary>
    public class zenlerixXuanjianghui
    {
        public int id { get; set; }
        public int uid { get; set; }
        public int gxid { get; set; }
        public string gxname { get; set; }
        public int type { get; set; }
        public string title { get; set; }
        public string companyname { get; set; }
        public string pic { get; set; }
        public string content { get; set; }
        public string address { get; set; }
        public string province { get; set; }
        public string city { get; set; }
        public string url { get; set; }
        public string starttime { get; set; }
        public string endtime { get; set; }
        public int state { get; set; }
        public int status { get; set; }
        public int tuijian { get; set; }
        public int hits { get; set; }
        public string addtime { get; set; }
        public string keyword { get; set; }
        public int page { get; set; }
        public int pagesize { get; set; }
    }
}
