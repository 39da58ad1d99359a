/*
 * Keeps the jdzj_smsrecord log behind SMS verification: daily send limits per phone and per IP,
 * saving records through LsfSmsRecord, and checking the newest code. A code stays usable until
 * UpdateRecordIsuse marks it or five minutes pass.
 */
using JDZJDAL;
using MySqlConnector;

namespace JDZJBLL
{
    /// <summary>
    /// 短信记录：发送限制、保存、取最新验证码
    /// </summary>
    public class ZenlerixSmsRecordBll
    {
        /// <summary>
        /// 每个手机号、每个 IP 每天最多发送的条数
        /// </summary>
        public const int MaxOfMobile = 5, MaxOfIp = 100;

        /// <summary>
        /// 今天该 IP 与该手机号是否还可发送
        /// </summary>
        public bool IsCanSend(string ip, string mobile)
        {
            // curdate() makes the window the current database day, so the limits reset at
            // midnight.
            const string sql = "select count(*) from jdzj_smsrecord where cxljdzj_date>=curdate() and ";
            // The IP count runs only while the phone is under its limit; a sixth send to one phone
            // on the same day is refused from any IP.
            return SqlHelper.ScalarInt(sql + "cxljdzj_mobile=@mobile", new { mobile }) < MaxOfMobile
                && SqlHelper.ScalarInt(sql + "cxljdzj_ip=@ip", new { ip }) < MaxOfIp;
        }

        /// <summary>
        /// 保存短信记录
        /// </summary>
        public int SaveSmsRecord(int num, int state, int uid, int cid, string ip, string mobile, string code, string content, int type)
        {
            return new LsfSmsRecord().SaveSmsRecord(num, state, uid, cid, ip, mobile, code, content, type);
        }

        /// <summary>
        /// 该手机号最新的验证码记录（列 sms_isuse、sms_Date、sms_Code）
        /// </summary>
        public MySqlDataReader GetMaxRecord(string mobile)
        {
            // Records with an empty code are skipped; the caller owns the open reader and must
            // dispose it.
            return SqlHelper.Reader("select cxljdzj_isuse as sms_isuse, cxljdzj_date as sms_Date, cxljdzj_code as sms_Code from jdzj_smsrecord where cxljdzj_mobile=@mobile and cxljdzj_code<>'' order by cxljdzj_id desc limit 1", new { mobile });
        }

        /// <summary>
        /// 该手机号的验证码置为已使用
        /// </summary>
        public int UpdateRecordIsuse(string mobile)
        {
            return SqlHelper.Execute("update jdzj_smsrecord set cxljdzj_isuse=1 where cxljdzj_mobile=@mobile and cxljdzj_isuse=0", new { mobile });
        }

        /// <summary>
        /// 核对验证码（5 分钟内、未使用）：0 正确、1 未获取、2 已过期、3 错误
        /// </summary>
        public int CheckCode(string mobile, string code)
        {
            using (var dr = GetMaxRecord(mobile))
            {
                if (!dr.Read())
                {
                    return 1;
                }
                // A used code and one older than five minutes both give 2; for example, a code
                // sent at 10:00 and checked at 10:06 fails. The code comparison ignores case.
                if (System.Convert.ToInt32(dr["sms_isuse"]) != 0 || System.Convert.ToDateTime(dr["sms_Date"]).AddMinutes(5) < System.DateTime.Now)
                {
                    return 2;
                }
                return string.Equals(dr["sms_Code"].ToString(), code, System.StringComparison.OrdinalIgnoreCase) ? 0 : 3;
            }
        }
    }
}
