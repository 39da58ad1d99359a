/*
 * Writes notice rows and finds chat conversations. GetCID forwards to YbhConversation, so both
 * classes share one lookup query.
 */
using JDZJModel;

namespace JDZJDAL
{
    /// <summary>
    /// 消息通知（lx=0 企业 cuid 发给个人 uid，lx=1 个人发给企业）
    /// </summary>
    public class LsfNotice
    {
        /// <summary>
        /// 添加通知，返回新 id
        /// </summary>
        public int Insert(lsfNotice m)
        {
            // relid falls back to relId when it is not positive, so relid 0 with relId 12 stores
            // 12. A null content is stored as empty, and an empty date becomes the current local
            // time.
            return SqlHelper.Insert("insert into jdzj_notice (cxljdzj_uid,cxljdzj_cuid,cxljdzj_lx,cxljdzj_type,cxljdzj_otherid,cxljdzj_relid,cxljdzj_resid,cxljdzj_ncID,cxljdzj_content,cxljdzj_date,cxljdzj_index,cxljdzj_look,cxljdzj_isHuiHua) values (@uid,@cuid,@lx,@type,@otherid,@relid,@resid,@ncID,@content,@date,@index,@look,@isHuiHua)",
                new { m.uid, m.cuid, m.lx, m.type, m.otherid, relid = m.relid > 0 ? m.relid : m.relId, m.resid, m.ncID, content = m.content ?? "", date = string.IsNullOrEmpty(m.date) ? System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : m.date, m.index, m.look, m.isHuiHua });
        }

        /// <summary>
        /// 个人 uid 与企业 cuid 的会话 id，无则 0
        /// </summary>
        public int GetCID(int uid, int cuid)
        {
            // Creates a new YbhConversation on each call, so no state is kept between calls.
            return new YbhConversation().GetCID(uid, cuid);
        }
    }
}
