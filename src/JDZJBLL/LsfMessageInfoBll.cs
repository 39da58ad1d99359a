/*
 * Works on the replies under a message, taking uid, mid, content and paging from the payload
 * decrypted by LsfMessageBll.Para. Listing and marking as read both join to jdzj_message and
 * require that uid owns the message. Adding a reply checks only that the message exists. A reply
 * is unread for the owner when another user wrote it and its look flag is 0, the same rule
 * LsfMessageBll uses for its per-message count.
 */
using JDZJDAL;
using JDZJModel;

namespace JDZJBLL.Message
{
    /// <summary>
    /// 留言回复明细：列表、设为已读、回复、未读数
    /// </summary>
    public class LsfMessageInfoBll
    {
        /// <summary>
        /// 留言 mid 的回复（先后顺序），uid 须为留言人
        /// </summary>
        public MessageInfoResult GetMessageInfoListByPage(ParaEncrypt item)
        {
            var p = LsfMessageBll.Para(item);
            if (p == null || p.mid <= 0)
            {
                return new MessageInfoResult { status = 30001, msg = "参数有误" };
            }
            int page, size;
            YbhUserBll.Paging(p.page, p.pagesize, out page, out size);
            // The join on m.cxljdzj_uid gives a non-owner an empty list (30002) rather than an
            // error. Replies come oldest first.
            var list = SqlHelper.GetList<lsfMessageInfo>("select i.* from jdzj_messageinfo i join jdzj_message m on m.cxljdzj_id=i.cxljdzj_mid where i.cxljdzj_mid=@mid and m.cxljdzj_uid=@uid order by i.cxljdzj_id limit @skip,@size",
                new { p.mid, p.uid, skip = (page - 1) * size, size });
            // The total counts every reply under mid without the owner join. It is reached only
            // after the owner-checked page has returned rows.
            return list.Count == 0 ? new MessageInfoResult { status = 30002, msg = "返回数据为空" }
                : new MessageInfoResult { status = 10001, msg = "ok", dataList = list, count = SqlHelper.ScalarInt("select count(*) from jdzj_messageinfo where cxljdzj_mid=@mid", new { p.mid }) };
        }

        /// <summary>
        /// 把留言 mid 中他人的回复设为已读，msg 为条数
        /// </summary>
        public Result SetMessageInfoLook(ParaEncrypt item)
        {
            var p = LsfMessageBll.Para(item);
            if (p == null || p.mid <= 0)
            {
                return new Result { status = 30001, msg = "参数有误" };
            }
            // Only the other side's unread replies change to look 1. msg carries the changed row
            // count as text, such as "3", and "0" still comes with status 10001.
            return new Result { status = 10001, msg = SqlHelper.Execute("update jdzj_messageinfo i join jdzj_message m on m.cxljdzj_id=i.cxljdzj_mid set i.cxljdzj_look=1 where i.cxljdzj_mid=@mid and m.cxljdzj_uid=@uid and i.cxljdzj_uid<>@uid and i.cxljdzj_look=0", new { p.mid, p.uid }).ToString() };
        }

        /// <summary>
        /// 在留言 mid 下追加回复，msg 为新 id
        /// </summary>
        public Result AddMessageInfo(ParaEncrypt item)
        {
            var p = LsfMessageBll.Para(item);
            if (p == null || p.mid <= 0 || string.IsNullOrEmpty(p.content))
            {
                return new Result { status = 30001, msg = "参数有误" };
            }
            // Only the message's existence is checked, so its owner or another user can add a
            // reply. The reply is stored with p.uid as its author.
            if (SqlHelper.ScalarInt("select count(*) from jdzj_message where cxljdzj_id=@mid", new { p.mid }) == 0)
            {
                return new Result { status = 30002, msg = "留言不存在" };
            }
            // msg carries the new reply id as text.
            return new Result { status = 10001, msg = SqlHelper.Insert("insert into jdzj_messageinfo (cxljdzj_mid,cxljdzj_uid,cxljdzj_content) values (@mid,@uid,@content)", new { p.mid, p.uid, p.content }).ToString() };
        }

        /// <summary>
        /// 用户 uid 的留言中他人回复的未读数（msg）
        /// </summary>
        public Result GetMessageInfoWeiduCount(ParaEncrypt item)
        {
            var p = LsfMessageBll.Para(item);
            if (p == null)
            {
                return new Result { status = 30001, msg = "参数有误" };
            }
            // Totals the unread replies by others across all of uid's messages and returns the
            // number as text in msg.
            return new Result { status = 10001, msg = SqlHelper.ScalarInt("select count(*) from jdzj_messageinfo i join jdzj_message m on m.cxljdzj_id=i.cxljdzj_mid where m.cxljdzj_uid=@uid and i.cxljdzj_uid<>@uid and i.cxljdzj_look=0", new { p.uid }).ToString() };
        }
    }
}
