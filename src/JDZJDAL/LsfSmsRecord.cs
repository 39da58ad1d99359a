/*
 * Writes SMS log rows and counts today's matching rows, each call on its own SqlHelper connection.
 */
namespace JDZJDAL
{
    /// <summary>
    /// 短信记录
    /// </summary>
    public class LsfSmsRecord
    {
        /// <summary>
        /// 保存短信记录：条数、状态、用户、企业、IP、手机、验证码、内容、类型，返回新 id
        /// </summary>
        public int SaveSmsRecord(int num, int state, int uid, int cid, string ip, string mobile, string code, string content, int type)
        {
            // Null strings are stored as empty strings, and the return is the new row's
            // auto-increment id.
            return SqlHelper.Insert("insert into jdzj_smsrecord (cxljdzj_num,cxljdzj_state,cxljdzj_uid,cxljdzj_cid,cxljdzj_ip,cxljdzj_mobile,cxljdzj_code,cxljdzj_content,cxljdzj_type) values (@num,@state,@uid,@cid,@ip,@mobile,@code,@content,@type)",
                new { num, state, uid, cid, ip = ip ?? "", mobile = mobile ?? "", code = code ?? "", content = content ?? "", type });
        }

        /// <summary>
        /// 今天同一类别、状态、用户与对方的记录条数
        /// </summary>
        public int GetTodayTimes(int num, int state, int uid, int cid)
        {
            // curdate() is midnight today, so only rows dated from the start of the current day
            // count, and all four numbers must match.
            return SqlHelper.ScalarInt("select count(*) from jdzj_smsrecord where cxljdzj_num=@num and cxljdzj_state=@state and cxljdzj_uid=@uid and cxljdzj_cid=@cid and cxljdzj_date>=curdate()", new { num, state, uid, cid });
        }
    }
}
