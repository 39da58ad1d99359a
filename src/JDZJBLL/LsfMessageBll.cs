/*
 * Handles the user side of the message box: submitting a message and listing one's own messages,
 * each with an unread-reply count. Para decrypts the shared ParaEncrypt payload and rejects it
 * when uid is not positive. LsfMessageInfoBll reuses Para for its reply operations.
 */
using JDZJDAL;
using JDZJModel;
using LsfComm;

namespace JDZJBLL.Message
{
    /// <summary>
    /// 留言箱：提交留言、我的留言列表
    /// </summary>
    public class LsfMessageBll
    {
        /// <summary>
        /// Returns null both for input that does not decrypt and for a missing or non-positive uid,
        /// so callers test only for null.
        /// </summary>
        internal static ParaMessageInfo Para(ParaEncrypt item)
        {
            var p = item == null ? null : AESOperator.DecryptJson<ParaMessageInfo>(item.data);
            return p == null || p.uid <= 0 ? null : p;
        }

        /// <summary>
        /// 提交留言，返回新 id
        /// </summary>
        public int Insert(lsfMessage item)
        {
            // Optional text fields fall back to empty strings, while content is passed as given.
            return SqlHelper.Insert("insert into jdzj_message (cxljdzj_uid,cxljdzj_ypid,cxljdzj_type,cxljdzj_title,cxljdzj_content,cxljdzj_name,cxljdzj_email,cxljdzj_phone) values (@uid,@ypid,@type,@title,@content,@name,@email,@phone)",
                new { item.uid, item.ypid, item.type, title = item.title ?? "", item.content, name = item.name ?? "", email = item.email ?? "", phone = item.phone ?? "" });
        }

        /// <summary>
        /// 用户 uid 的留言（新的在前），weidu 为他人回复中未读的条数
        /// </summary>
        public MessageResult GetMessageListByPage(ParaEncrypt item)
        {
            var p = Para(item);
            if (p == null)
            {
                return new MessageResult { status = 30001, msg = "参数有误" };
            }
            int page, size;
            // YbhUserBll.Paging normalises page and size before skip is computed from them.
            YbhUserBll.Paging(p.page, p.pagesize, out page, out size);
            // cxljdzj_weidu counts the replies under each message that were written by someone
            // other than uid and are still unread (look 0). The user's own replies never count.
            var list = SqlHelper.GetList<lsfMessage>("select m.*, (select count(*) from jdzj_messageinfo i where i.cxljdzj_mid=m.cxljdzj_id and i.cxljdzj_uid<>@uid and i.cxljdzj_look=0) as cxljdzj_weidu from jdzj_message m where m.cxljdzj_uid=@uid order by m.cxljdzj_id desc limit @skip,@size",
                new { p.uid, skip = (page - 1) * size, size });
            // The total is queried only when the page has rows.
            return list.Count == 0 ? new MessageResult { status = 30002, msg = "返回数据为空" }
                : new MessageResult { status = 10001, msg = "ok", dataList = list, count = SqlHelper.ScalarInt("select count(*) from jdzj_message where cxljdzj_uid=@uid", new { p.uid }) };
        }
    }
}
