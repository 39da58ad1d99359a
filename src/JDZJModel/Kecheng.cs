using System.Collections.Generic;

namespace JDZJModel
{
    /// <summary>
    /// 课程下单表单（含短信验证码与会话值）
    /// </summary>
    public class yxlKechengOrder
    {
        public int uid { get; set; }
        public string userMobile { get; set; }
        public string verifyCode { get; set; }
        public object GeeSendCodeSession { get; set; }
        public object GeeSendTimeSession { get; set; }
        public object mobileSession { get; set; }
        public string userName { get; set; }
        public int userSex { get; set; }
        public string orderNum { get; set; }
        public int beizhu { get; set; }
        public int kcType { get; set; }
        public int kcId { get; set; }
        public int jibie { get; set; }
        public int kpcounty { get; set; }
        public int siteid { get; set; }
        public string lyUrl { get; set; }
        public string sitename { get; set; }
    }

    /// <summary>
    /// 课程下单返回结果
    /// </summary>
    public class KechengOrderResult : Result
    {
        public int id { get; set; }
    }

    /// <summary>
    /// 课程订单（订单、佣金、拼单）
    /// </summary>
    public class lsfKechengOrder
    {
        public int id { get; set; }
        public int uid { get; set; }
        public int kcid { get; set; }
        public string title { get; set; }
        public string username { get; set; }
        public string mobile { get; set; }
        public decimal price { get; set; }
        public int ispay { get; set; }
        public int state { get; set; }
        public int tjuid { get; set; }
        public decimal yongjin { get; set; }
        public string addtime { get; set; }
        public int pageIndex { get; set; }
        public int pageSize { get; set; }
    }

    /// <summary>
    /// 课程订单返回结果
    /// </summary>
    public class KechengOrderResult2 : Result
    {
        public lsfKechengOrder data { get; set; }
        public List<lsfKechengOrder> dataList { get; set; }
        public int count { get; set; }
    }

    /// <summary>
    /// 佣金通知（最近的佣金订单）返回结果
    /// </summary>
    public class RadomOrderInfoResult : Result
    {
        public List<lsfKechengOrder> dataList { get; set; }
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
    /// 学历课程
    /// </summary>
    public class lsfSchool
    {
        public int id { get; set; }
        public string title { get; set; }
        public string schoolname { get; set; }
        public int cengci { get; set; }
        public string pic { get; set; }
        public string intro { get; set; }
        public string content { get; set; }
        public decimal price { get; set; }
        public string addtime { get; set; }
        public int pageIndex { get; set; }
        public int pageSize { get; set; }
    }

    /// <summary>
    /// 培训机构
    /// </summary>
    public class lsfjigou
    {
        public int id { get; set; }
        public int areaid { get; set; }
        public string name { get; set; }
        public string logo { get; set; }
        public string tel { get; set; }
        public string address { get; set; }
        public string intro { get; set; }
        public int pageIndex { get; set; }
        public int pageSize { get; set; }
    }

    /// <summary>
    /// 车辆办理订单
    /// </summary>
    public class lsfUserCarOrder
    {
        public int id { get; set; }
        public int uid { get; set; }
        public int fwzid { get; set; }
        public string carnum { get; set; }
        public string name { get; set; }
        public string tel { get; set; }
        public string content { get; set; }
        public int dealstate { get; set; }
        public string addtime { get; set; }
        public int pageIndex { get; set; }
        public int pageSize { get; set; }
    }

    /// <summary>
    /// 车辆办理订单返回结果
    /// </summary>
    public class UserCarOrderResult : Result
    {
        public List<lsfUserCarOrder> dataList { get; set; }
        public int count { get; set; }
    }

    /// <summary>
    /// 国外研派导航查询参数
    /// </summary>
    public class ParaGwYpDaohang
    {
        public int ypid { get; set; }
        public int lx { get; set; }
    }

    /// <summary>
    /// 国外研派导航
    /// </summary>
    public class lsfGwYpDaohang
    {
        public int id { get; set; }
        public int dhid { get; set; }
        public string name { get; set; }
        public string ename { get; set; }
        public string name2 { get; set; }
        public string url { get; set; }
    }

    /// <summary>
    /// 国外研派导航返回结果
    /// </summary>
    public class GwYpDaohangList : Result
    {
        public List<lsfGwYpDaohang> dataList { get; set; }
    }

    /// <summary>
    /// 商品专题类型
    /// </summary>
    public class lsfShangchengProductType
    {
        public int id { get; set; }
        public int pid { get; set; }
        public string name { get; set; }
        public int count { get; set; }
    }
}
