using System.Collections.Generic;

namespace JALLARAModel
{
    /// <summary>
    /// 课程查询参数
    /// </summary>
    public class ParaKecheng
    {
        public int id { get; set; }
        public int uid { get; set; }
        public int classid { get; set; }
        public int kctype { get; set; }
        public int jibie { get; set; }
        public int pageIndex { get; set; }
        public int pageSize { get; set; }
    }

    /// <summary>
    /// 课程分类查询参数
    /// </summary>
    public class ParaKechengClass
    {
        public int pid { get; set; }
        public int pageIndex { get; set; }
        public int pageSize { get; set; }
    }

    /// <summary>
    /// 在线课程
    /// </summary>
    public class yxKecheng
    {
        public int id { get; set; }
        public int classid { get; set; }
        public int kctype { get; set; }
        public int jibie { get; set; }
        public string title { get; set; }
        public string pic { get; set; }
        public string intro { get; set; }
        public string content { get; set; }
        public decimal price { get; set; }
        public decimal price1 { get; set; }
        public decimal price2 { get; set; }
        public decimal price3 { get; set; }
        public int hits { get; set; }
        public int kponline { get; set; }
        public string addtime { get; set; }
    }

    /// <summary>
    /// 课程分类
    /// </summary>
    public class zenlerixKechengClass
    {
        public int id { get; set; }
        public int pid { get; set; }
        public string name { get; set; }
        public string pic { get; set; }
    }

    /// <summary>
    /// 课程等级与升级条件
    /// </summary>
    public class yxKechengLevel
    {
        public int id { get; set; }
        public string kcdj { get; set; }
        public int gxly { get; set; }
    }

    /// <summary>
    /// 课程返回结果
    /// </summary>
    public class KechengResult : Result
    {
        public yxKecheng ajinfo { get; set; }
        public List<yxKecheng> dataList { get; set; }
        public List<zenlerixKechengClass> list { get; set; }
        public List<yxKechengLevel> levelList { get; set; }
        public Dictionary<string, int> countInfo { get; set; }
        public int count { get; set; }
    }

    /// <summary>
    /// 分享内容返回结果
    /// </summary>
    public class ShareResult : Result
    {
        public string title { get; set; }
        public string content { get; set; }
        public string pic { get; set; }
    }

    /// <summary>
    /// 课程订单
    /// </summary>
    public class yxlKechengOrder
    {
        public int id { get; set; }
        public int uid { get; set; }
        public int kcId { get; set; }
        public int kcType { get; set; }
        public int jibie { get; set; }
        public string title { get; set; }
        public string userName { get; set; }
        public string userMobile { get; set; }
        public decimal price { get; set; }
        public int ispay { get; set; }
        public int payType { get; set; }
        public int state { get; set; }
        public string addtime { get; set; }
        public string delid { get; set; }
        public int pageIndex { get; set; }
        public int pageSize { get; set; }
    }

    /// <summary>
    /// 课程订单返回结果
    /// </summary>
    public class KechengOrderResult : Result
    {
        public yxlKechengOrder data { get; set; }
        public List<yxlKechengOrder> dataList { get; set; }
        public int count { get; set; }
        public decimal jine { get; set; }
        public string payString { get; set; }
    }

    /// <summary>
    /// 用户订单（支付页读取的订单信息）
    /// </summary>
    public class zenlerixUserOrder
    {
        public int id { get; set; }
        public int uid { get; set; }
        public int type { get; set; }
        public string content { get; set; }
        public string contentValue { get; set; }
        public decimal price { get; set; }
        public int ispay { get; set; }
        public int payType { get; set; }
        public string payNum { get; set; }
        public string payTime { get; set; }
    }

    /// <summary>
    /// 用户订单返回结果
    /// </summary>
    public class UserOrderResult : Result
    {
        public zenlerixUserOrder data { get; set; }
        public string payString { get; set; }
    }
}
