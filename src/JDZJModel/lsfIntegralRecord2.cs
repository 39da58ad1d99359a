/*
 * Carries both uid and user_id as separate ints alongside status, description, amount and a date
 * string. Nothing here relates the two ids.
 */
namespace JDZJModel
{
    /// <summary>
    /// 积分记录（任务、签到、邀请注册）
    /// </summary>
    public class lsfIntegralRecord2
    {
        public int id { get; set; }
        public int uid { get; set; }
        public int user_id { get; set; }
        public int status { get; set; }
        public string rec_Des { get; set; }
        public int rec_Integral { get; set; }
        public string rec_Date { get; set; }
    }
}
