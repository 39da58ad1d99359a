/*
 * Runs one-to-one chat between a job seeker and a company. Each pair is one jdzj_conversation row
 * with delete, pin and rejection flags for each side, and its messages live in
 * jdzj_conversationcontent. Most public methods find the caller with Me from a token. Get then
 * loads a conversation only when the caller is one of its two parties. Find and Open work out
 * which side is the company from the user type and create the row on first contact, using up the
 * company's daily quota that SyCount counts. Send writes the messages, updates the last message
 * and clears both delete flags, and that is what brings a hidden conversation back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JALLARAModel;
using JDZJDAL;
using ZenlerixAuthHelp;
using ZenlerixComm;

namespace JDZJBLL
{
    /// <summary>
    /// 会话-聊聊：求职者（uid）与企业（cuid）一对一聊天，置顶、已读、每日沟通次数、通用聊天语、不合适/不感兴趣
    /// </summary>
    public class VelrivioConversationBll
    {
        /// <summary>
        /// 企业每日可新开的沟通人数：普通会员、VIP
        /// </summary>
        internal const int MaxZhiliaoCount = 10, MaxZhiliaoCountVip = 50;

        /// <summary>
        /// 会话列与对方信息（@me 为当前用户）
        /// </summary>
        private const string ConCols = "select c.*, u.cxljdzj_id as cxljdzj_tuid, coalesce(nullif(co.cxljdzj_name,''), nullif(b.cxljdzj_name2,''), nullif(u.cxljdzj_uname,''), '游客') as cxljdzj_name, coalesce(b.cxljdzj_photo,'') as cxljdzj_photo"
            + ", (select count(*) from jdzj_conversationcontent m where m.cxljdzj_cid=c.cxljdzj_id and m.cxljdzj_tuid=@me and m.cxljdzj_look=0) as cxljdzj_weidu"
            + ", (if(c.cxljdzj_uid=@me, c.cxljdzj_utop, c.cxljdzj_ctop) is not null) as cxljdzj_istop";

        private const string ConFrom = " from jdzj_conversation c join jdzj_user u on u.cxljdzj_id=if(c.cxljdzj_uid=@me, c.cxljdzj_cuid, c.cxljdzj_uid)"
            + " left join jdzj_userbasicinfo b on b.cxljdzj_uid=u.cxljdzj_id left join jdzj_company co on co.cxljdzj_uid=u.cxljdzj_id";

        /// <summary>
        /// A single shared instance, returned as it is by every caller that needs a not-logged-in
        /// reply.
        /// </summary>
        private static readonly Result NotLogin = new Result { status = 30001, msg = "未登录或登录已超时，请重新登录" };

        private static ParaConversation Para(ParaEncrypt item)
        {
            // The request body is AES-encrypted JSON in data. A null wrapper gives null, which
            // callers treat as not logged in.
            return item == null ? null : AESOperator.DecryptJson<ParaConversation>(item.data);
        }

        /// <summary>
        /// 令牌对应的用户 id（token 为空时取请求头），无效时为 0
        /// </summary>
        private static int Me(string token)
        {
            var u = GenerateToken.GetTokenModel(token ?? "");
            // An unknown or invalid token gives 0, and every method treats a user id of 0 or less
            // as not logged in.
            return u == null ? 0 : u.id;
        }

        private static int UserType(int uid)
        {
            var t = SqlHelper.Scalar("select cxljdzj_type from jdzj_user where cxljdzj_id=@uid", new { uid });
            // A missing user gives -1, so Find can reject that party.
            return t == null ? -1 : Convert.ToInt32(t);
        }

        /// <summary>
        /// 是否为有效期内的 VIP 会员
        /// </summary>
        internal static bool IsVip(int uid)
        {
            // A company counts as VIP only while cxljdzj_vipenddate is now or later. A user with
            // no company row is never VIP.
            return SqlHelper.ScalarInt("select count(*) from jdzj_company where cxljdzj_uid=@uid and cxljdzj_isvip=1 and cxljdzj_vipenddate>=now()", new { uid }) > 0;
        }

        /// <summary>
        /// 今日剩余沟通次数（企业今日主动新开的会话计入）
        /// </summary>
        private static int SyCount(int me, bool vip)
        {
            // Only rows the company opened itself (fuid equals cuid) since midnight count.
            // Conversations a seeker started do not use the quota.
            int used = SqlHelper.ScalarInt("select count(*) from jdzj_conversation where cxljdzj_cuid=@me and cxljdzj_fuid=@me and cxljdzj_addtime>=curdate()", new { me });
            // Clamped at 0. A non-VIP company that opened 3 today has 7 left, and a VIP that
            // opened 52 has 0.
            return Math.Max((vip ? MaxZhiliaoCountVip : MaxZhiliaoCount) - used, 0);
        }

        /// <summary>
        /// 当前用户参与的会话（含对方信息），无则 null
        /// </summary>
        private static zenlerixConversation Get(ParaConversation item, int me)
        {
            // A null item becomes cid 0, which the other overload answers with null without
            // querying.
            return Get(item == null ? 0 : item.cid, me);
        }

        private static zenlerixConversation Get(int cid, int me)
        {
            // The uid/cuid condition limits the result to conversations the caller takes part in.
            // Any other cid returns null, just like a missing one.
            return me <= 0 || cid <= 0 ? null : SqlHelper.GetModel<zenlerixConversation>(ConCols + ConFrom + " where c.cxljdzj_id=@cid and (c.cxljdzj_uid=@me or c.cxljdzj_cuid=@me)", new { cid, me });
        }

        /// <summary>
        /// 当前用户与 tuid 之间的会话 id（一方为求职者、一方为企业），对方不存在为 -1，无会话为 0
        /// </summary>
        private static int Find(int me, int tuid, out int uid, out int cuid)
        {
            // Chatting with myself is made impossible by giving the other party type -1.
            int myType = UserType(me), type = tuid == me ? -1 : UserType(tuid);
            // A type-1 user always takes the company slot cuid, and the other party takes the
            // seeker slot uid. The outs are set even when -1 is returned.
            uid = myType == 1 ? tuid : me;
            cuid = myType == 1 ? me : tuid;
            // The pair is rejected when the other user is missing, or when both or neither are
            // type 1. Example: two seekers (neither type 1) give -1.
            if (type < 0 || (type == 1) == (myType == 1))
            {
                return -1;
            }
            // ScalarInt gives 0 here when no row exists. Open relies on that to create one.
            return SqlHelper.ScalarInt("select cxljdzj_id from jdzj_conversation where cxljdzj_uid=@uid and cxljdzj_cuid=@cuid", new { uid, cuid });
        }

        /// <summary>
        /// 打开会话：已有则返回，否则新建（企业新开会话占用今日沟通次数）
        /// </summary>
        private static Result Open(int me, int tuid, int relid, int resid, out int cid)
        {
            int uid, cuid;
            cid = 0;
            // cid stays 0 on every failure path. A caller only reads it when null is returned.
            if (me <= 0)
            {
                return NotLogin;
            }
            cid = Find(me, tuid, out uid, out cuid);
            if (cid < 0)
            {
                return new Result { status = 30003, msg = "聊天对象不存在" };
            }
            if (cid == 0)
            {
                // Only a company opening a new conversation is checked against the quota.
                // Reopening an existing one, or a seeker starting one, is always allowed.
                if (cuid == me && SyCount(me, IsVip(me)) <= 0)
                {
                    return new Result { status = 30005, msg = "今日沟通次数已用完" };
                }
                // fuid records who opened the conversation. SyCount counts those rows to enforce
                // the quota.
                cid = SqlHelper.Insert("insert into jdzj_conversation (cxljdzj_uid,cxljdzj_cuid,cxljdzj_fuid,cxljdzj_relid,cxljdzj_resid) values (@uid,@cuid,@me,@relid,@resid)", new { uid, cuid, me, relid, resid });
            }
            // Null means success. Callers use ?? to build their own success reply with cid.
            return null;
        }

        private static ConversationResult List(string where, int me, ParaConversation item, string order)
        {
            int p, size;
            // Paging is given page 1 and size 0 when the item is null, and it turns them into the
            // page and size to use.
            YbhUserBll.Paging(item == null ? 1 : item.page, item == null ? 0 : item.pagesize, out p, out size);
            // With page 3 and size 10, skip is 20, so rows 21 to 30 are returned.
            var args = new { me, skip = (p - 1) * size, size };
            var list = SqlHelper.GetList<zenlerixConversation>(ConCols + ConFrom + " where " + where + " order by " + order + " limit @skip,@size", args);
            // The total runs the same where clause on the bare table. The clause may only use c
            // columns, because the joins are left out there.
            return list.Count == 0 ? new ConversationResult { status = 30002, msg = "返回数据为空" }
                : new ConversationResult { status = 10001, msg = "ok", dataList = list, count = SqlHelper.ScalarInt("select count(*) from jdzj_conversation c where " + where, args) };
        }

        /// <summary>
        /// Pinned conversations come first, then the most recent activity. id breaks ties so the
        /// order is stable.
        /// </summary>
        private const string ByTop = "cxljdzj_istop desc, c.cxljdzj_lastdate desc, c.cxljdzj_id desc";

        /// <summary>
        /// 会话列表：我参与的、未删除的（企业不含不合适，求职者不含不感兴趣），置顶在前
        /// </summary>
        public Result GetConversationListByPage(ParaConversation item)
        {
            return List("((c.cxljdzj_uid=@me and c.cxljdzj_udel=0 and c.cxljdzj_dislike=0) or (c.cxljdzj_cuid=@me and c.cxljdzj_cdel=0 and c.cxljdzj_buheshi=0))", Me(""), item, ByTop);
        }

        /// <summary>
        /// 个人会话列表：我作为求职者的会话
        /// </summary>
        public Result GetConversationListByPageV2(ParaConversation item)
        {
            return List("c.cxljdzj_uid=@me and c.cxljdzj_udel=0 and c.cxljdzj_dislike=0", Me(""), item, ByTop);
        }

        /// <summary>
        /// 企业标为不合适的人才
        /// </summary>
        public Result GetContentBuheshirencaiListByPage(ParaConversation item)
        {
            // Sorted by last activity only, with no pin ordering.
            return List("c.cxljdzj_cuid=@me and c.cxljdzj_cdel=0 and c.cxljdzj_buheshi=1", Me(""), item, "c.cxljdzj_lastdate desc");
        }

        /// <summary>
        /// 置顶列表（最新 7 条，uid 为用户 id）
        /// </summary>
        public Result GetCancelTopList(ParaConversation item)
        {
            if (item == null || item.uid <= 0)
            {
                return new Result { status = 30001, msg = "参数有误" };
            }
            // The user comes from item.uid, not from a token. A fresh ParaConversation with
            // pagesize 7 limits the result to one page, ordered by when my side pinned it, newest
            // first.
            return List("((c.cxljdzj_uid=@me and c.cxljdzj_utop is not null) or (c.cxljdzj_cuid=@me and c.cxljdzj_ctop is not null))", item.uid, new ParaConversation { pagesize = 7 }, "if(c.cxljdzj_uid=@me, c.cxljdzj_utop, c.cxljdzj_ctop) desc");
        }

        /// <summary>
        /// 与 tuid 的会话 id（没有则新建），msg 为会话 id
        /// </summary>
        public Result GetConversationID(ParaConversation item)
        {
            int cid;
            item = item ?? new ParaConversation();
            // A null item is replaced by an empty one, so tuid 0 makes Find reject the other party
            // and the "not found" reply comes back.
            return Open(Me(""), item.tuid, item.relid, item.resid, out cid) ?? new Result { status = 10001, msg = cid.ToString() };
        }

        /// <summary>
        /// 删除会话（只对我这一方隐藏，对方再发消息时恢复）
        /// </summary>
        public Result DeleteConversation(ParaConversation item)
        {
            int me = Me("");
            var c = Get(item, me);
            if (c == null)
            {
                return new Result { status = 30002, msg = "未查到数据" };
            }
            // Only the caller's own delete flag is set. Send later resets both flags to 0, so a
            // new message shows the conversation again.
            SqlHelper.Execute(c.uid == me ? "update jdzj_conversation set cxljdzj_udel=1 where cxljdzj_id=@id" : "update jdzj_conversation set cxljdzj_cdel=1 where cxljdzj_id=@id", new { c.id });
            return new Result { status = 10001, msg = "删除成功" };
        }

        /// <summary>
        /// 聊天内容（按页，新的在前）
        /// </summary>
        public Result GetContentListByPage(ParaConversation item)
        {
            var c = Get(item, Me(""));
            if (c == null)
            {
                return new ConversationResult { status = 30002, msg = "未查到数据" };
            }
            int p, size;
            // Messages are listed newest first within each page, and count is the total for the
            // conversation.
            YbhUserBll.Paging(item.page, item.pagesize, out p, out size);
            var list = SqlHelper.GetList<zenlerixConversationContent>("select * from jdzj_conversationcontent where cxljdzj_cid=@id order by cxljdzj_id desc limit @skip,@size", new { c.id, skip = (p - 1) * size, size });
            return new ConversationResult { status = 10001, msg = "ok", dataList = list, count = SqlHelper.ScalarInt("select count(*) from jdzj_conversationcontent where cxljdzj_cid=@id", new { c.id }) };
        }

        /// <summary>
        /// 聊天内容：id 之前（id 为 0 时为最新）的 pagesize 条，按时间先后排列
        /// </summary>
        public Result GetContentListByPageV2(ParaConversation item)
        {
            var c = Get(item, Me(""));
            if (c == null)
            {
                return new ConversationResult { status = 30002, msg = "未查到数据" };
            }
            int p, size;
            // Paging is used here only to normalise pagesize. The page is fixed at 1, because the
            // position comes from the id cursor.
            YbhUserBll.Paging(1, item.pagesize, out p, out size);
            // Rows are taken newest first so that limit keeps those nearest the cursor. Example:
            // ids 1 to 30, id 21 and size 10 fetch 20 down to 11.
            var list = SqlHelper.GetList<zenlerixConversationContent>("select * from jdzj_conversationcontent where cxljdzj_cid=@cid and (@id=0 or cxljdzj_id<@id) order by cxljdzj_id desc limit @size", new { cid = c.id, item.id, size });
            // The reverse turns them into oldest first, 11 to 20, and count is only this batch's
            // size.
            list.Reverse();
            return new ConversationResult { status = 10001, msg = "ok", dataList = list, count = list.Count };
        }

        /// <summary>
        /// 发送消息：cid 为 0 时按 tuid 打开会话；企业不能再联系已表示不感兴趣的求职者
        /// </summary>
        private static Result Send(ParaMessage item, int me, List<string> contents)
        {
            if (me <= 0)
            {
                return NotLogin;
            }
            // Every message must be non-empty. A null single content sent by the V2 wrappers ends
            // here with 30002.
            if (item == null || contents == null || contents.Count == 0 || contents.Any(string.IsNullOrEmpty))
            {
                return new Result { status = 30002, msg = "参数有误" };
            }
            int cid = item.cid;
            if (cid <= 0)
            {
                // Opening may create the conversation and use up quota before anything is sent.
                var r = Open(me, item.tuid, item.relid, item.resid, out cid);
                if (r != null)
                {
                    return r;
                }
            }
            // The conversation is fetched again even when cid was given, to check that the caller
            // is a party and to get tuid, the receiver.
            var c = Get(cid, me);
            if (c == null)
            {
                return new Result { status = 30003, msg = "会话不存在" };
            }
            // Only the company side is blocked when the seeker has set dislike. A seeker can still
            // write.
            if (c.cuid == me && c.dislike == 1)
            {
                return new Result { status = 30006, msg = "对方对您不感兴趣，无法继续沟通" };
            }
            foreach (var content in contents)
            {
                // Each message is inserted separately, with cxljdzj_look left to its default.
                // SetAllRead later marks it 1.
                SqlHelper.Execute("insert into jdzj_conversationcontent (cxljdzj_cid,cxljdzj_fuid,cxljdzj_tuid,cxljdzj_content,cxljdzj_type) values (@cid,@me,@tuid,@content,@type)", new { cid, me, c.tuid, content, item.type });
            }
            // The last element becomes the preview text. Clearing udel and cdel brings the
            // conversation back for a side that deleted it.
            SqlHelper.Execute("update jdzj_conversation set cxljdzj_lastdate=now(), cxljdzj_lastcontent=@last, cxljdzj_udel=0, cxljdzj_cdel=0 where cxljdzj_id=@cid", new { cid, last = contents[contents.Count - 1] });
            // data holds the conversation id, which matters when it was just created, and count
            // holds how many messages were written.
            return new ConversationResult { status = 10001, msg = "发送成功", data = cid, count = contents.Count };
        }

        /// <summary>
        /// 发送消息（已有会话 cid）
        /// </summary>
        public Result SendContent(ParaMessage item)
        {
            if (item == null || item.cid <= 0)
            {
                return new Result { status = 30002, msg = "参数有误" };
            }
            // A cid is required here. The other two senders can open a conversation from tuid.
            return Send(item, Me(""), new List<string> { item.content });
        }

        /// <summary>
        /// 发送消息（令牌在参数或请求头中）
        /// </summary>
        public Result SendContentV2(ParaMessage item)
        {
            // A null token in item is turned into "" inside Me.
            return Send(item, item == null ? 0 : Me(item.token), new List<string> { item == null ? null : item.content });
        }

        /// <summary>
        /// 一次发送多条消息
        /// </summary>
        public Result SendMoreContent(ParaMessage item)
        {
            return Send(item, item == null ? 0 : Me(item.token), item == null ? null : item.contents);
        }

        /// <summary>
        /// 聊天对象的名称与头像
        /// </summary>
        public Result GetConUserInfo(ParaConversation item)
        {
            var c = Get(item, Me(""));
            // Only the other party's id, name and photo are returned, from the columns ConCols
            // adds.
            return c == null ? new Result { status = 30002, msg = "未查到数据" }
                : new ConversationResult { status = 10001, msg = "ok", data = new { c.tuid, c.name, c.photo } };
        }

        /// <summary>
        /// 聊天对象信息及会话状态（关联职位/简历、置顶、不合适、不感兴趣、未读）
        /// </summary>
        public Result GetConUserInfoV2(ParaConversation item)
        {
            var c = Get(item, Me(""));
            return c == null ? new Result { status = 30002, msg = "未查到数据" } : new ConversationResult { status = 10001, msg = "ok", data = c };
        }

        /// <summary>
        /// 把会话 cid 中发给我的消息设为已读，msg 为设为已读的条数
        /// </summary>
        public Result SetAllRead(ParaConversation item)
        {
            int me = Me("");
            // The membership check makes sure nobody can mark messages in someone else's
            // conversation.
            if (Get(item, me) == null)
            {
                return new Result { status = 30002, msg = "未查到数据" };
            }
            // Only messages addressed to me that are still unread change, so msg is 0 when nothing
            // was unread.
            return new Result { status = 10001, msg = SqlHelper.Execute("update jdzj_conversationcontent set cxljdzj_look=1 where cxljdzj_cid=@cid and cxljdzj_tuid=@me and cxljdzj_look=0", new { item.cid, me }).ToString() };
        }

        /// <summary>
        /// 设为已读：cid 为 0 时为我的全部会话，msg 为设为已读的条数
        /// </summary>
        public Result SetAllReadV2(ParaConversation item)
        {
            // Without a cid the update is limited only by tuid=@me, so no membership check is
            // needed.
            return item != null && item.cid > 0 ? SetAllRead(item)
                : new Result { status = 10001, msg = SqlHelper.Execute("update jdzj_conversationcontent set cxljdzj_look=1 where cxljdzj_tuid=@me and cxljdzj_look=0", new { me = Me("") }).ToString() };
        }

        /// <summary>
        /// 当前用户与 tuid 的会话状态（不新建）
        /// </summary>
        public Result MatchConInfo(ParaEncrypt item)
        {
            var p = Para(item);
            int me = p == null ? 0 : Me(p.token), uid, cuid;
            // Find is only called once a user is known. It returns -1 or 0 for no conversation and
            // never creates one.
            int cid = me <= 0 ? 0 : Find(me, p.tuid, out uid, out cuid);
            if (me <= 0)
            {
                return NotLogin;
            }
            return cid <= 0 ? new Result { status = 30002, msg = "未查到数据" } : new ConversationResult { status = 10001, msg = "ok", data = Get(cid, me) };
        }

        /// <summary>
        /// 置顶/取消置顶（只对我这一方）：未置顶则置顶，已置顶则取消
        /// </summary>
        public Result SetOrCancelTop(ParaEncrypt item)
        {
            var p = Para(item);
            int me = p == null ? 0 : Me(p.token);
            // A null decrypted body or user 0 makes Get return null, which then becomes the
            // not-logged-in reply.
            var c = p == null ? null : Get(p.cid, me);
            if (c == null)
            {
                return me <= 0 ? NotLogin : new Result { status = 30002, msg = "未查到数据" };
            }
            string col = c.uid == me ? "cxljdzj_utop" : "cxljdzj_ctop";
            // The column is chosen by side so that pinning only affects my view. It toggles in one
            // statement: null becomes now(), and a set time becomes null.
            SqlHelper.Execute("update jdzj_conversation set " + col + "=if(" + col + " is null, now(), null) where cxljdzj_id=@id", new { c.id });
            // istop was read before the toggle, so the new state is 1 - istop. Example: istop 0
            // gives data 1 and the "pinned" message.
            return new ConversationResult { status = 10001, msg = c.istop == 1 ? "取消置顶成功" : "置顶成功", data = 1 - c.istop };
        }

        /// <summary>
        /// 今日剩余沟通次数（企业对求职者 tuid）
        /// </summary>
        public Dictionary<string, object> GetTodaySyZhiliaoCount(ParaEncrypt item)
        {
            var p = Para(item);
            int me = p == null ? 0 : Me(p.token), uid, cuid;
            if (me <= 0)
            {
                return new Dictionary<string, object> { { "status", 30001 }, { "msg", NotLogin.msg } };
            }
            int cid = Find(me, p.tuid, out uid, out cuid);
            // The check runs only when the caller is the company side. A seeker, or a missing or
            // same-type user, gets 30002.
            if (cid < 0 || cuid != me)
            {
                return new Dictionary<string, object> { { "status", 30002 }, { "msg", "参数有误" } };
            }
            bool vip = IsVip(me);
            int sy = SyCount(me, vip);
            // 50 when the seeker marked this conversation not interested. Otherwise an existing
            // conversation gives 1 for VIP and 2 for non-VIP. With no conversation, 0 if quota is
            // left, else -2 for VIP and -1 for non-VIP. When cid is 0 the count is 0, so the first
            // branch does not apply.
            int biaoji = SqlHelper.ScalarInt("select count(*) from jdzj_conversation where cxljdzj_id=@cid and cxljdzj_dislike=1", new { cid }) > 0 ? 50
                : cid > 0 ? (vip ? 1 : 2) : sy > 0 ? 0 : vip ? -2 : -1;
            return new Dictionary<string, object> { { "status", 10001 }, { "msg", "ok" }, { "biaoji", biaoji }, { "syCount", sy }, { "cid", cid } };
        }

        /// <summary>
        /// 通用聊天语 lx：vipOnly 为仅限 VIP；biaoji 2 普通会员、1 VIP、0 普通会员今日沟通次数已用完、-1 VIP 今日沟通次数已用完
        /// </summary>
        private static Dictionary<string, object> Changyongyu(ParaEncrypt item, int lx, bool vipOnly)
        {
            var p = Para(item);
            int me = p == null ? 0 : Me(p.token);
            if (me <= 0)
            {
                return new Dictionary<string, object> { { "status", 30001 }, { "msg", NotLogin.msg } };
            }
            bool vip = IsVip(me);
            // These codes differ from GetTodaySyZhiliaoCount. With quota left, a VIP gets 1 and
            // others 2. With none left, a VIP gets -1 and others 0.
            int biaoji = SyCount(me, vip) > 0 ? (vip ? 1 : 2) : (vip ? -1 : 0);
            if (vipOnly && !vip)
            {
                // biaoji is still returned with the refusal, so the client can show the quota
                // state.
                return new Dictionary<string, object> { { "status", 30003 }, { "msg", "仅限VIP会员使用" }, { "biaoji", biaoji } };
            }
            var list = SqlHelper.GetList<zenlerixChangyongyu>("select * from jdzj_changyongyu where cxljdzj_lx=@lx order by cxljdzj_px, cxljdzj_id", new { lx });
            return new Dictionary<string, object> { { "status", 10001 }, { "msg", "ok" }, { "biaoji", biaoji }, { "dataList", list } };
        }

        /// <summary>
        /// The eight endpoints differ only in lx 1 to 8. The even lx values, 2, 4, 6 and 8, are VIP
        /// only.
        /// </summary>
        public Dictionary<string, object> GetZhiliaoTongyongChangguiyu(ParaEncrypt item) { return Changyongyu(item, 1, false); }
        public Dictionary<string, object> GetZhiliaoTongyongyoumo(ParaEncrypt item) { return Changyongyu(item, 2, true); }
        public Dictionary<string, object> GetZhiliaoTongyonglimao(ParaEncrypt item) { return Changyongyu(item, 3, false); }
        public Dictionary<string, object> GetZhiliaoTongyongchengken(ParaEncrypt item) { return Changyongyu(item, 4, true); }
        public Dictionary<string, object> GetTongyongChangguiyu(ParaEncrypt item) { return Changyongyu(item, 5, false); }
        public Dictionary<string, object> GetTongyongyoumo(ParaEncrypt item) { return Changyongyu(item, 6, true); }
        public Dictionary<string, object> GetTongyonglimao(ParaEncrypt item) { return Changyongyu(item, 7, false); }
        public Dictionary<string, object> GetTongyongchengken(ParaEncrypt item) { return Changyongyu(item, 8, true); }

        /// <summary>
        /// 设置会话状态列（求职者设不感兴趣、企业设不合适），state 1 设置、0 取消
        /// </summary>
        private static JobApplyReault SetState(ParaConversation item, bool personal, string col)
        {
            int me = Me("");
            var c = Get(item, me);
            // The caller must own the side that the column belongs to: the seeker for dislike, the
            // company for buheshi.
            if (c == null || (personal ? c.uid : c.cuid) != me)
            {
                return new JobApplyReault { status = 30002, msg = "未查到数据" };
            }
            // Any state other than 1 clears the flag.
            SqlHelper.Execute("update jdzj_conversation set " + col + "=@state where cxljdzj_id=@id", new { c.id, state = item.state == 1 ? 1 : 0 });
            return new JobApplyReault { status = 10001, msg = "操作成功" };
        }

        public JobApplyReault UpdateDislikeState(ParaConversation item) { return SetState(item, true, "cxljdzj_dislike"); }
        public JobApplyReault UpdateBuheshiState(ParaConversation item) { return SetState(item, false, "cxljdzj_buheshi"); }

        public Dictionary<string, object> GetDislikeCount(ParaConversation item)
        {
            return new Dictionary<string, object> { { "status", 10001 }, { "msg", "ok" }, { "dislikeCount", SqlHelper.ScalarInt("select count(*) from jdzj_conversation where cxljdzj_uid=@me and cxljdzj_dislike=1", new { me = Me("") }) } };
        }

        public Dictionary<string, object> GetBuheshiCount(ParaConversation item)
        {
            // cdel=0 matches the filter of the unsuitable list, so the count matches that list's
            // total.
            return new Dictionary<string, object> { { "status", 10001 }, { "msg", "ok" }, { "buheshiCount", SqlHelper.ScalarInt("select count(*) from jdzj_conversation where cxljdzj_cuid=@me and cxljdzj_cdel=0 and cxljdzj_buheshi=1", new { me = Me("") }) } };
        }

        /// <summary>
        /// 修复会话关联的职位 relid 与简历 resid
        /// </summary>
        public JobApplyReault UpdatetConversationRelid(ParaConversation item)
        {
            var c = Get(item, Me(""));
            // A missing conversation and a relid of 0 or less both give the same parameter error.
            if (c == null || item.relid <= 0)
            {
                return new JobApplyReault { status = 30001, msg = "参数有误" };
            }
            // relid is always replaced. resid is replaced only when a positive value is given,
            // otherwise the stored one stays.
            SqlHelper.Execute("update jdzj_conversation set cxljdzj_relid=@relid, cxljdzj_resid=if(@resid>0, @resid, cxljdzj_resid) where cxljdzj_id=@id", new { c.id, item.relid, item.resid });
            return new JobApplyReault { status = 10001, msg = "修复成功" };
        }
    }
}
