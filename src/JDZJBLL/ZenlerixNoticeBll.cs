/*
 * Serves a user's notices by composing SQL filter fragments: a recipient or sender filter (Mine,
 * Sent) joined with a type filter (Tongzhi, Xiaoxi, Sys or an inline type test). Most public
 * methods pass the fragment to List, Count, Unread, Read or Group. These helpers put Cols in front
 * of it, which adds the other party's uid and display name, and they reuse the same fragment for
 * the total and unread counts. A fragment must therefore use the alias n and only parameters that
 * the helper binds. The exchange-request methods first write a request row and a type 14 notice;
 * Reply later settles that notice and inserts a type 15 or 16 answer in the opposite direction.
 */
using System.Collections.Generic;
using JALLARAModel;
using JDZJDAL;
using ZenlerixComm;

namespace JDZJBLL
{
    /// <summary>
    /// 消息通知（jdzj_notice）。type：1 系统消息，2 简历被查看，3 投递HR状态变更，4 报名，5 面试，6 WZ 网站推送，
    /// 14 交换微信/手机请求，15 同意交换，16 拒绝交换；通知（沟通）为 4、5、14、15、16，消息为 1、2、3、6。
    /// lx=0 发给 uid（个人）、发自 cuid，lx=1 发给 cuid（企业）、发自 uid；uid、cuid 均为 0 的系统消息发给 userType（0全部 1个人 2企业）的全体用户
    /// </summary>
    public class ZenlerixNoticeBll
    {
        /// <summary>
        /// Each type fragment starts with " and ", so it must follow a recipient or sender
        /// condition and can never come straight after "where".
        /// </summary>
        internal const string Tongzhi = " and n.cxljdzj_type in (4,5,14,15,16)";
        internal const string Xiaoxi = " and n.cxljdzj_type in (1,2,3,6)";
        internal const string Sys = " and n.cxljdzj_type=1";

        /// <summary>
        /// 我（@uid）收到的
        /// </summary>
        internal const string Mine = "(n.cxljdzj_lx=0 and n.cxljdzj_uid=@uid or n.cxljdzj_lx=1 and n.cxljdzj_cuid=@uid or n.cxljdzj_uid=0 and n.cxljdzj_cuid=0 and n.cxljdzj_userType in (0,(select if(cxljdzj_type=1,2,1) from jdzj_user where cxljdzj_id=@uid)))";

        /// <summary>
        /// 我（@uid）发出的
        /// </summary>
        private const string Sent = "(n.cxljdzj_lx=0 and n.cxljdzj_cuid=@uid or n.cxljdzj_lx=1 and n.cxljdzj_uid=@uid)";

        /// <summary>
        /// 对方：收到的为发送者，发出的为接收者
        /// </summary>
        internal const string From = "if(n.cxljdzj_lx=0,n.cxljdzj_cuid,n.cxljdzj_uid)";
        /// <summary>
        /// Mirror of From: it picks the receiver column for the row's direction, uid when lx=0 and
        /// cuid when lx=1. It is used to group sent notices by the person they went to.
        /// </summary>
        private const string To = "if(n.cxljdzj_lx=0,n.cxljdzj_uid,n.cxljdzj_cuid)";

        /// <summary>
        /// other is an SQL expression giving the other party's uid. The name is the first non-empty
        /// value of company name, basic-info name2 and user uname, else ''. nullif turns '' into
        /// null so coalesce skips it: company '' and name2 'A' gives 'A'. The string ends in "where
        /// ", so callers must append a condition.
        /// </summary>
        private static string Cols(string other)
        {
            return "select n.*, " + other + " as cxljdzj_otherUid, coalesce(nullif((select max(cxljdzj_name) from jdzj_company where cxljdzj_uid>0 and cxljdzj_uid=" + other + "),''),nullif((select max(cxljdzj_name2) from jdzj_userbasicinfo where cxljdzj_uid=" + other
                + "),''),(select cxljdzj_uname from jdzj_user where cxljdzj_id=" + other + "),'') as cxljdzj_otherName from jdzj_notice n where ";
        }

        /// <summary>
        /// Shared invalid-argument result (status 30001), also used outside this class since it is
        /// internal.
        /// </summary>
        internal static NoticeResult Err()
        {
            return new NoticeResult { status = 30001, msg = "参数有误" };
        }

        /// <summary>
        /// Returned when a page has no rows, so the caller gets no totals in that case.
        /// </summary>
        private static NoticeResult Empty()
        {
            return new NoticeResult { status = 30002, msg = "返回数据为空" };
        }

        /// <summary>
        /// Builds the bound parameters from the page values normalised by Paging; skip=(p-1)*size,
        /// so p=3, size=10 gives skip 20. It returns a dictionary so callers can add more keys.
        /// </summary>
        private static Dictionary<string, object> Args(int uid, int type, int pageIndex, int pageSize)
        {
            int p, size;
            YbhUserBll.Paging(pageIndex, pageSize, out p, out size);
            return new Dictionary<string, object> { { "uid", uid }, { "type", type }, { "skip", (p - 1) * size }, { "size", size } };
        }

        /// <summary>
        /// 分页列出满足 cond 的消息（@type 取自 type）
        /// </summary>
        internal static NoticeResult List(string cond, int uid, int type, int pageIndex, int pageSize, Dictionary<string, object> more = null)
        {
            // Mine and Sent compare columns with @uid, so a non-positive uid is rejected before
            // any query runs.
            if (uid <= 0)
            {
                return Err();
            }
            var args = Args(uid, type, pageIndex, pageSize);
            if (more != null)
            {
                // Extra parameters are copied in last, so a key that already exists is
                // overwritten.
                foreach (var kv in more) args[kv.Key] = kv.Value;
            }
            // Ordering by date and then by id keeps rows with the same date in a fixed order from
            // page to page.
            var list = SqlHelper.GetList<zenlerixNotice>(Cols(From) + cond + " order by n.cxljdzj_date desc, n.cxljdzj_id desc limit @skip,@size", args);
            // A page past the end gives 30002 with no counts, even when earlier pages had rows.
            if (list.Count == 0)
            {
                return Empty();
            }
            // count and unLook run over the whole condition with no limit, so they cover every
            // page, not only the one returned.
            return new NoticeResult { status = 10001, msg = "ok", dataList = list, count = SqlHelper.ScalarInt("select count(*) from jdzj_notice n where " + cond, args), unLook = SqlHelper.ScalarInt("select count(*) from jdzj_notice n where n.cxljdzj_look=0 and " + cond, args) };
        }

        /// <summary>
        /// 统计满足 cond 的消息：count 总数，unLook 未读数，data 最新一条
        /// </summary>
        internal static NoticeResult Count(string cond, int uid, int type = 0)
        {
            if (uid <= 0)
            {
                return Err();
            }
            // @type is bound too, but every caller shown relies on the default 0 because their
            // conditions do not use @type.
            var args = new { uid, type };
            // Always reports status 10001, even when nothing matches, unlike List, which returns
            // Empty.
            return new NoticeResult
            {
                status = 10001,
                msg = "ok",
                data = SqlHelper.GetModel<zenlerixNotice>(Cols(From) + cond + " order by n.cxljdzj_date desc, n.cxljdzj_id desc limit 1", args),
                count = SqlHelper.ScalarInt("select count(*) from jdzj_notice n where " + cond, args),
                unLook = SqlHelper.ScalarInt("select count(*) from jdzj_notice n where n.cxljdzj_look=0 and " + cond, args)
            };
        }

        /// <summary>
        /// 未读数
        /// </summary>
        internal static int Unread(string cond, int uid)
        {
            // Binds only @uid, so cond must not use @type or other parameters. A non-positive uid
            // gives 0 rather than an error.
            return uid <= 0 ? 0 : SqlHelper.ScalarInt("select count(*) from jdzj_notice n where n.cxljdzj_look=0 and " + cond, new { uid });
        }

        /// <summary>
        /// 把满足 cond 的未读消息标记为已读，count 为标记条数
        /// </summary>
        internal static NoticeResult Read(string cond, object args)
        {
            // The look=0 test makes count the number of rows newly marked, so a repeat call
            // returns 0.
            int count = SqlHelper.Execute("update jdzj_notice n set n.cxljdzj_look=1 where n.cxljdzj_look=0 and " + cond, args);
            // Reports 10001 even when nothing was updated.
            return new NoticeResult { status = 10001, msg = "ok", count = count };
        }

        /// <summary>
        /// 分组：每组（key 为分组表达式，keyCol 为其在结果中的列）取最新一条，num 为该组未读数，count 为组数
        /// </summary>
        internal static NoticeResult Group(string cond, string other, string key, string keyCol, int uid, int pageIndex, int pageSize)
        {
            if (uid <= 0)
            {
                return Err();
            }
            // Type 0 is passed because group conditions never use @type.
            var args = Args(uid, 0, pageIndex, pageSize);
            // The inner query takes the highest id in each key group as that group's latest
            // notice. The correlated subquery counts unread notices whose key matches t's keyCol
            // value. Example: three notices from user 7, two of them unread, give one row (the max
            // id) with num 2.
            var list = SqlHelper.GetList<zenlerixNotice>("select t.*, (select count(*) from jdzj_notice n where n.cxljdzj_look=0 and " + cond + " and " + key + "=t." + keyCol + ") as cxljdzj_num from ("
                + Cols(other) + "n.cxljdzj_id in (select max(n.cxljdzj_id) from jdzj_notice n where " + cond + " group by " + key + ")) t order by t.cxljdzj_id desc limit @skip,@size", args);
            if (list.Count == 0)
            {
                return Empty();
            }
            // count is the number of distinct groups, so paging runs over groups. unLook is the
            // unread total across all groups.
            return new NoticeResult { status = 10001, msg = "ok", dataList = list, count = SqlHelper.ScalarInt("select count(distinct " + key + ") from jdzj_notice n where " + cond, args), unLook = Unread(cond, uid) };
        }

        /// <summary>
        /// 按对方分组
        /// </summary>
        internal static NoticeResult GroupByUser(string cond, int uid, int pageIndex, int pageSize)
        {
            // other and key are the same expression, so the otherUid column in each row equals its
            // grouping key.
            return Group(cond, From, From, "cxljdzj_otherUid", uid, pageIndex, pageSize);
        }

        /// <summary>
        /// 按消息类型分组
        /// </summary>
        internal static NoticeResult GroupByType(string cond, int uid, int pageIndex, int pageSize)
        {
            // Groups by type, but the other-party column still shows the sender of each group's
            // latest notice.
            return Group(cond, From, "n.cxljdzj_type", "cxljdzj_type", uid, pageIndex, pageSize);
        }

        /// <summary>
        /// appointRole 1 keeps notices addressed to the personal uid (lx=0), 2 keeps those
        /// addressed to cuid (lx=1), and any other value adds no filter.
        /// </summary>
        private static string Role(int appointRole)
        {
            return appointRole == 1 ? " and n.cxljdzj_lx=0" : appointRole == 2 ? " and n.cxljdzj_lx=1" : "";
        }

        /// <summary>
        /// 我的消息列表，type&gt;0 时只取该类型
        /// </summary>
        public NoticeResult GetListByPage(zenlerixNoticePara item)
        {
            // The type filter is added only when type>0; @type is bound either way.
            return List(Mine + Role(item.AppointRole) + (item.type > 0 ? " and n.cxljdzj_type=@type" : ""), item.uid, item.type, item.pageIndex, item.pageSize);
        }

        /// <summary>
        /// 我的消息列表（只取系统消息与 WZ 网站推送）
        /// </summary>
        public NoticeResult GetListByPageV2(zenlerixNoticePara item)
        {
            // Type 0 is passed because this fragment fixes the types itself.
            return List(Mine + Role(item.AppointRole) + " and n.cxljdzj_type in (1,6)", item.uid, 0, item.pageIndex, item.pageSize);
        }

        /// <summary>
        /// 未读消息数
        /// </summary>
        public int HasUnLookedNoticeV2(zenlerixNotice item)
        {
            // Mine also takes broadcast rows (uid and cuid both 0) whose userType is 0, or 2 when
            // the caller's user type is 1, or 1 for any other user type.
            return Unread(Mine, item.uid);
        }

        /// <summary>
        /// 标记一条消息为已读
        /// </summary>
        public NoticeResult UpdateLook(zenlerixNotice item)
        {
            if (item.id <= 0)
            {
                return Err();
            }
            // Any result of zero affected rows is reported as failure.
            if (SqlHelper.Execute("update jdzj_notice set cxljdzj_look=1 where cxljdzj_id=@id", new { item.id }) <= 0)
            {
                return new NoticeResult { status = 30002, msg = "修改失败" };
            }
            return new NoticeResult { status = 10001, msg = "修改成功" };
        }

        /// <summary>
        /// 批量标记已读：ids 为逗号分隔的消息 id；ids 为空时标记我的全部（type&gt;0 时该类型）消息
        /// </summary>
        public NoticeResult GetNoticeRead(zenlerixNoticePara item)
        {
            if (item.uid <= 0)
            {
                return Err();
            }
            // A dictionary is used so that numbered id parameters can be added below.
            var args = new Dictionary<string, object> { { "uid", item.uid }, { "type", item.type } };
            var names = new List<string>();
            // Each comma piece that parses as an int becomes a parameter @i0, @i1, …; other pieces
            // are dropped. Example: "5, x,9" gives in (@i0,@i1) with 5 and 9. names.Count is read
            // before Add so the key and the placeholder share one index.
            foreach (var s in (item.ids ?? "").Split(','))
            {
                int id;
                if (int.TryParse(s.Trim(), out id))
                {
                    args["i" + names.Count] = id;
                    names.Add("@i" + names.Count);
                }
            }
            // When no id parses (null, empty or all invalid), control falls through and marks all
            // of my notices, or all of one type.
            if (names.Count > 0)
            {
                // Mine stays in the condition, so listed ids only affect notices the caller
                // receives.
                return Read(Mine + " and n.cxljdzj_id in (" + string.Join(",", names) + ")", args);
            }
            return Read(Mine + (item.type > 0 ? " and n.cxljdzj_type=@type" : ""), args);
        }

        /// <summary>
        /// 通知按对方分组：group=1 我收到的，group=0 我发出的
        /// </summary>
        public NoticeResult GetGroupGoutongListByPage(zenlerixNotice item)
        {
            // group 1 gives received notices grouped by sender; any other value gives sent ones.
            if (item.group == 1)
            {
                return GroupByUser(Mine + Tongzhi, item.uid, item.pageIndex, item.pageSize);
            }
            // Sent notices are grouped by receiver; To serves as both key and other-party column,
            // so otherUid matches the group.
            return Group(Sent + Tongzhi, To, To, "cxljdzj_otherUid", item.uid, item.pageIndex, item.pageSize);
        }

        /// <summary>
        /// 与某人（otherUid）往来的具体通知
        /// </summary>
        public NoticeResult GetSubGroupGoutongListByPage(zenlerixNoticePara item)
        {
            // otherUid is checked here, while uid is checked inside List.
            if (item.otherUid <= 0)
            {
                return Err();
            }
            // The pair condition matches both directions whatever lx is; otherUid is bound through
            // the extra parameters.
            return List("(n.cxljdzj_uid=@uid and n.cxljdzj_cuid=@otherUid or n.cxljdzj_uid=@otherUid and n.cxljdzj_cuid=@uid)" + Tongzhi, item.uid, 0, item.pageIndex, item.pageSize,
                new Dictionary<string, object> { { "otherUid", item.otherUid } });
        }

        /// <summary>
        /// 消息按类型分组
        /// </summary>
        public NoticeResult GetGroupXiaoxiListByPage(zenlerixNotice item)
        {
            return GroupByType(Mine + Xiaoxi, item.uid, item.pageIndex, item.pageSize);
        }

        /// <summary>
        /// 消息合并统计
        /// </summary>
        public NoticeResult GetGroupXiaoxiCount(zenlerixNotice item)
        {
            return Count(Mine + Xiaoxi, item.uid);
        }

        /// <summary>
        /// 某一类型（type）的具体消息
        /// </summary>
        public NoticeResult GetSubGroupXiaoxiListByPage(zenlerixNoticePara item)
        {
            // type must be positive. A type outside 1, 2, 3, 6 gives 30002, because the Xiaoxi
            // filter also applies.
            if (item.type <= 0)
            {
                return Err();
            }
            return List(Mine + Xiaoxi + " and n.cxljdzj_type=@type", item.uid, item.type, item.pageIndex, item.pageSize);
        }

        /// <summary>
        /// 系统消息列表
        /// </summary>
        public NoticeResult GetSystemXiaoxiListByPage(zenlerixNoticePara item)
        {
            return List(Mine + Sys, item.uid, 0, item.pageIndex, item.pageSize);
        }

        /// <summary>
        /// 系统消息未读数与最新一条
        /// </summary>
        public NoticeResult GetSystemNoticeCountByPage(zenlerixNotice item)
        {
            return Count(Mine + Sys, item.uid);
        }

        /// <summary>
        /// 全部系统消息标记为已读
        /// </summary>
        public NoticeResult UpdateSysteNoticemLook(zenlerixNotice item)
        {
            // Read does not validate uid itself, so the check is made here.
            return item.uid <= 0 ? Err() : Read(Mine + Sys, new { item.uid });
        }

        /// <summary>
        /// 投递HR状态变更通知，按企业分组
        /// </summary>
        public NoticeResult GetResumeLookComListByPage(zenlerixNotice item)
        {
            // Type 3 notices, one row per other party with that party's unread count.
            return GroupByUser(Mine + " and n.cxljdzj_type=3", item.uid, item.pageIndex, item.pageSize);
        }

        /// <summary>
        /// 投递HR状态变更通知统计
        /// </summary>
        public NoticeResult GetResumeLookComCountByPage(zenlerixNotice item)
        {
            return Count(Mine + " and n.cxljdzj_type=3", item.uid);
        }

        /// <summary>
        /// 投递HR状态变更与简历被查看两类消息的分组统计
        /// </summary>
        public NoticeResult GetResumeLookCountByPage(zenlerixNotice item)
        {
            // At most two groups come back, one for type 2 and one for type 3, each with its
            // latest notice and unread count.
            return GroupByType(Mine + " and n.cxljdzj_type in (2,3)", item.uid, item.pageIndex, item.pageSize);
        }

        /// <summary>
        /// 简历被查看的具体记录
        /// </summary>
        public NoticeResult GetResumeLookCheckedByPage(zenlerixNotice item)
        {
            return List(Mine + " and n.cxljdzj_type=2", item.uid, 0, item.pageIndex, item.pageSize);
        }

        /// <summary>
        /// 简历被查看记录，每个企业取最新一条
        /// </summary>
        public NoticeResult GetResumeLookCheckedByPageV2(zenlerixNotice item)
        {
            // Same rows as GetResumeLookCheckedByPage, collapsed to the newest notice per other
            // party.
            return GroupByUser(Mine + " and n.cxljdzj_type=2", item.uid, item.pageIndex, item.pageSize);
        }

        /// <summary>
        /// Any value other than 2 is named as a phone number.
        /// </summary>
        private static string JhName(int jhType)
        {
            return jhType == 2 ? "微信" : "手机号码";
        }

        /// <summary>
        /// 请求交换微信（jhType=2）或手机号码：lx=0 企业 cuid 发给个人 uid，lx=1 个人发给企业；msg 为消息 id
        /// </summary>
        public NoticeResult AddWeixinShouji(zenlerixNotice item)
        {
            // Both ids must be positive and different, and lx must be 0 or 1.
            if (item.uid <= 0 || item.cuid <= 0 || item.uid == item.cuid || (item.lx != 0 && item.lx != 1))
            {
                return Err();
            }
            // Both ids must match existing users; a count below 2 means one is missing.
            if (SqlHelper.ScalarInt("select count(*) from jdzj_user where cxljdzj_id in (@uid,@cuid)", new { item.uid, item.cuid }) < 2)
            {
                return new NoticeResult { status = 30002, msg = "用户不存在" };
            }
            // Normalises the exchange kind: 2 stays 2 and anything else becomes 1.
            int jhType = item.jhType == 2 ? 2 : 1;
            // The request row starts with jsState 1. Its id is stored as the notice's otherid,
            // which is how Reply finds it later.
            int jhid = SqlHelper.Insert("insert into jdzj_jhmobileweixin (cxljdzj_uid,cxljdzj_cuid,cxljdzj_relid,cxljdzj_resid,cxljdzj_jsState,cxljdzj_type) values (@uid,@cuid,@relid,@resid,1,@jhType)",
                new { item.uid, item.cuid, item.relid, item.resid, jhType });
            // The type 14 notice keeps the caller's uid, cuid and lx, so lx decides who receives
            // it. isHuiHua=1 puts it in the unreplied-session queries.
            int id = SqlHelper.Insert("insert into jdzj_notice (cxljdzj_uid,cxljdzj_cuid,cxljdzj_lx,cxljdzj_type,cxljdzj_otherid,cxljdzj_relid,cxljdzj_resid,cxljdzj_content,cxljdzj_isHuiHua) values (@uid,@cuid,@lx,14,@jhid,@relid,@resid,@content,1)",
                new { item.uid, item.cuid, item.lx, jhid, item.relid, item.resid, content = "请求交换" + JhName(jhType) });
            // The new notice id is returned as a string in msg.
            return new NoticeResult { status = 10001, msg = id.ToString() };
        }

        /// <summary>
        /// 同意交换请求（id 为请求消息 id），回复中带上同意方的手机号码
        /// </summary>
        public NoticeResult AddJiaoHuanWeixinShouji(zenlerixNotice item)
        {
            return Reply(item, 2, 15, "同意交换");
        }

        /// <summary>
        /// 拒绝交换请求（id 为请求消息 id）
        /// </summary>
        public NoticeResult AddRefuseWeixinShouji(zenlerixNotice item)
        {
            return Reply(item, 3, 16, "拒绝交换");
        }

        /// <summary>
        /// 回复交换请求：jsState 2 同意 3 拒绝；请求消息 state 1 同意 2 拒绝
        /// </summary>
        private static NoticeResult Reply(zenlerixNotice item, int jsState, int type, string text)
        {
            // Only type 14 notices are accepted, and a non-positive id skips the query and returns
            // Err.
            var n = item.id <= 0 ? null : SqlHelper.GetModel<zenlerixNotice>("select * from jdzj_notice where cxljdzj_id=@id and cxljdzj_type=14", new { item.id });
            if (n == null)
            {
                return Err();
            }
            // state 0 means pending; Reply sets it to 1 or 2, so a second reply is refused.
            if (n.state != 0)
            {
                return new NoticeResult { status = 30002, msg = "该请求已处理" };
            }
            // The exchange kind is read from the request row, not from the caller.
            int jhType = SqlHelper.ScalarInt("select cxljdzj_type from jdzj_jhmobileweixin where cxljdzj_id=@otherid", new { n.otherid });
            string content = text + JhName(jhType);
            // Only accepting a phone exchange adds a mobile number, that of the request's
            // receiver. Example: request lx=0 from cuid 8 to uid 5; accepting appends user 5's
            // mobile.
            if (jsState == 2 && jhType != 2)
            {
                content += "：" + SqlHelper.Scalar("select cxljdzj_mobile from jdzj_user where cxljdzj_id=@me", new { me = n.lx == 0 ? n.uid : n.cuid });
            }
            SqlHelper.Execute("update jdzj_jhmobileweixin set cxljdzj_jsState=@jsState where cxljdzj_id=@otherid", new { jsState, n.otherid });
            // state=jsState-1 maps accept 2→1 and refuse 3→2. The request is also marked read.
            SqlHelper.Execute("update jdzj_notice set cxljdzj_state=@state, cxljdzj_look=1 where cxljdzj_id=@id", new { state = jsState - 1, n.id });
            // uid and cuid are kept while lx is flipped, so the answer goes back to the requester:
            // lx 0 becomes 1, addressed to cuid.
            int id = SqlHelper.Insert("insert into jdzj_notice (cxljdzj_uid,cxljdzj_cuid,cxljdzj_lx,cxljdzj_type,cxljdzj_otherid,cxljdzj_relid,cxljdzj_resid,cxljdzj_content,cxljdzj_isHuiHua) values (@uid,@cuid,@lx,@type,@otherid,@relid,@resid,@content,1)",
                new { n.uid, n.cuid, lx = 1 - n.lx, type, n.otherid, n.relid, n.resid, content });
            return new NoticeResult { status = 10001, msg = id.ToString() };
        }

        /// <summary>
        /// 未回复（未读）的微会话消息：数量与最新一条
        /// </summary>
        public NoticeResult GetNoticeWeihuifuCont(ParaEncrypt obj)
        {
            // Parameters come encrypted in obj.data; a null object or a null decrypt result
            // returns Err.
            var p = obj == null ? null : AESOperator.DecryptJson<zenlerixNoticePara>(obj.data);
            // Because the condition itself requires look=0, count and unLook come out equal.
            return p == null ? Err() : Count(Mine + " and n.cxljdzj_isHuiHua=1 and n.cxljdzj_look=0", p.uid);
        }

        /// <summary>
        /// 未回复（未读）的微会话消息列表
        /// </summary>
        public NoticeResult GetNoticeWeihuifuList(ParaEncrypt obj)
        {
            var p = obj == null ? null : AESOperator.DecryptJson<zenlerixNoticePara>(obj.data);
            // Same unread-session filter as the count above, returned a page at a time.
            return p == null ? Err() : List(Mine + " and n.cxljdzj_isHuiHua=1 and n.cxljdzj_look=0", p.uid, 0, p.pageIndex, p.pageSize);
        }
    }
}
