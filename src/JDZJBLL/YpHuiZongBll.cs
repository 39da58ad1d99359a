namespace JDZJBLL
{
    /// <summary>
    /// 友品汇总同步
    /// </summary>
    public class YpHuiZongBll
    {
        /// <summary>
        /// 以表单方式 POST 到汇总接口，返回应答
        /// </summary>
        public static string PostSMS(string url, string formBody)
        {
            return ZenlerixComm.SmsSend.PostSMS(url, formBody, 0, "utf-8", "");
        }
    }
}
