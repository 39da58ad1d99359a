/*
 * Serves user home-page data for the video-recruitment app. This covers user lists, profile header
 * counts, a user's posts, follow and fan lists, favourites, and comments and likes on the user's
 * content, plus deletions, user flags and a password-reset mail. Most lists go through one of two
 * pagers. Users puts UserCols and optional extra columns in front of a caller's from clause, and
 * Posts takes its own column list. Both normalise paging with Paging, run the page query and then
 * a count over the same from clause, and wrap the results with ListResult or PostResult. Flags in
 * jdzj_user are read and written through GetFlag and SetFlag after ZenlerixUserBll.Para decodes
 * the request.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Mail;
using JALLARAModel;
using JDZJDAL;
using ZenlerixComm;

namespace JDZJBLL
{
    /// <summary>
    /// 视频招聘 APP 用户主页：用户列表、主页信息、发布内容、关注与粉丝、收藏、评论、点赞、用户状态与推荐
    /// </summary>
    public class YbhUserBll
    {
        /// <summary>
        /// 用户列（u 为 jdzj_user，b 为 jdzj_userbasicinfo）
        /// </summary>
        internal const string UserCols = "select u.cxljdzj_id, u.cxljdzj_mobile, u.cxljdzj_type, u.cxljdzj_state, u.cxljdzj_tuijian, u.cxljdzj_regdate as cxljdzj_addtime, coalesce(nullif(b.cxljdzj_name2,''), u.cxljdzj_uname) as cxljdzj_name, b.cxljdzj_photo";

        /// <summary>
        /// The left join keeps users without a profile row. Their name falls back to the account
        /// name through UserCols' coalesce, which also covers an empty nickname, and their photo is
        /// null.
        /// </summary>
        internal const string UserFrom = " from jdzj_user u left join jdzj_userbasicinfo b on b.cxljdzj_uid=u.cxljdzj_id";

        /// <summary>
        /// 发布内容表：1 资讯、2 问答、3 视频
        /// </summary>
        private static readonly string[] PostTables = { "", "jdzj_news", "jdzj_wenda", "jdzj_video" };

        /// <summary>
        /// 收藏、评论、点赞所指内容的标题与发布者（o 为收藏/评论/点赞表）
        /// </summary>
        private const string ObjJoin = " left join jdzj_news n on o.cxljdzj_type=1 and n.cxljdzj_id=o.cxljdzj_objid left join jdzj_wenda w on o.cxljdzj_type=2 and w.cxljdzj_id=o.cxljdzj_objid left join jdzj_video v on o.cxljdzj_type=3 and v.cxljdzj_id=o.cxljdzj_objid";

        /// <summary>
        /// A page of zero or less becomes 1, and a pagesize outside 1 to 100 becomes 10, so a
        /// request for 500 rows gets 10, not 100.
        /// </summary>
        internal static void Paging(int page, int pagesize, out int p, out int size)
        {
            p = page <= 0 ? 1 : page;
            size = pagesize <= 0 || pagesize > 100 ? 10 : pagesize;
        }

        /// <summary>
        /// An empty page yields 30002 even when count is positive, for example a page number past
        /// the last page.
        /// </summary>
        internal static YbhUserResult ListResult(List<ybhUser> list, int count)
        {
            return list.Count == 0 ? new YbhUserResult { status = 30002, msg = "返回数据为空" } : new YbhUserResult { status = 10001, msg = "ok", dataList = list, count = count };
        }

        /// <summary>
        /// Same empty-page rule as ListResult, for post lists.
        /// </summary>
        private static YbhPostResult PostResult(List<ybhPost> list, int count)
        {
            return list.Count == 0 ? new YbhPostResult { status = 30002, msg = "返回数据为空" } : new YbhPostResult { status = 10001, msg = "ok", dataList = list, count = count };
        }

        /// <summary>
        /// 用户分页：extraCols 为附加的列，from 为来源与条件（以 " from" 开头），order 为排序
        /// </summary>
        internal static YbhUserResult Users(string extraCols, string from, string order, int page, int pagesize, Dictionary<string, object> args)
        {
            int p, size;
            Paging(page, pagesize, out p, out size);
            // skip and size are written into the caller's dictionary, so one args object carries
            // both the filter values and the paging into both queries.
            args["skip"] = (p - 1) * size;
            args["size"] = size;
            var list = SqlHelper.GetList<ybhUser>(UserCols + extraCols + from + " order by " + order + " limit @skip,@size", args);
            // The count uses only the from clause, without the extra columns, order or limit, so
            // it is the total over all pages.
            return ListResult(list, SqlHelper.ScalarInt("select count(*)" + from, args));
        }

        private static YbhPostResult Posts(string cols, string from, int page, int pagesize, object uid)
        {
            int p, size;
            Paging(page, pagesize, out p, out size);
            // One anonymous args object serves both the page query and the count; the count simply
            // leaves skip and size unused.
            var args = new { uid, skip = (p - 1) * size, size };
            return PostResult(SqlHelper.GetList<ybhPost>(cols + from + " order by o.cxljdzj_id desc limit @skip,@size", args), SqlHelper.ScalarInt("select count(*)" + from, args));
        }

        /// <summary>
        /// 视频招聘找回密码：向注册邮箱发送重设链接
        /// </summary>
        public Result SendResetPwdEmailOfXsp(ParaUser item)
        {
            if (item == null || string.IsNullOrEmpty(item.email))
            {
                return new Result { status = 30001, msg = "参数有误" };
            }
            // Format and then account existence are checked, each failure with its own status,
            // 30002 or 30003.
            if (!dataValidate.IsMail(item.email))
            {
                return new Result { status = 30002, msg = "邮箱格式错误" };
            }
            if (new ZenlerixUserBll().GetHaveUserEmail(item.email) <= 0)
            {
                return new Result { status = 30003, msg = "用户信息不存在" };
            }
            // The link carries the encrypted email and the encrypted send time, formatted with the
            // invariant culture so the text does not depend on server locale.
            var body = "欢迎您使用视频招聘密码找回功能，请在5分钟内点击以下链接恢复您的密码,以防止链接过期。http://xsp.recruit.example/reg/passrecovery.aspx?PARA=" +
                       Value.Encrypt(item.email) + "&DATE=" + Value.Encrypt(DateTime.Now.ToString(CultureInfo.InvariantCulture));
            // The boolean result of Send chooses between 10001 and 30004.
            return EmailSend.Send(new MailAddress("resetpass@mail.example", "视频招聘"), item.email, "视频招聘密码找回", body, "resetpass@mail.example", "YOUR_SMTP_AUTH_CODE")
                ? new Result { status = 10001, msg = "发送邮件成功，请在5分钟内登录邮箱重设密码，过期作废" } : new Result { status = 30004, msg = "邮件发送失败" };
        }

        /// <summary>
        /// 用户列表（按名称关键字）
        /// </summary>
        public YbhUserResult GetXspUserList(YbhParaUser item)
        {
            // A null keyword becomes %%, which lists every user whose nickname or account name is
            // non-null, newest id first; item itself must not be null.
            var args = new Dictionary<string, object> { { "kw", "%" + (item.keyword ?? "") + "%" } };
            return Users("", UserFrom + " where (b.cxljdzj_name2 like @kw or u.cxljdzj_uname like @kw)", "u.cxljdzj_id desc", item.page, item.pagesize, args);
        }

        /// <summary>
        /// 按手机号查用户
        /// </summary>
        public YbhUserResult GetXspUserListByPhone(YbhParaUser item)
        {
            // Exact match on mobile; several accounts with the same number would all be returned,
            // paged.
            if (string.IsNullOrEmpty(item.mobile))
            {
                return new YbhUserResult { status = 30001, msg = "参数有误" };
            }
            return Users("", UserFrom + " where u.cxljdzj_mobile=@mobile", "u.cxljdzj_id desc", item.page, item.pagesize, new Dictionary<string, object> { { "mobile", item.mobile } });
        }

        /// <summary>
        /// 用户主页头部：名称、头像、粉丝、关注、获赞、视频、资讯、问答数；myuid 大于 0 时 isFollow 为其是否已关注
        /// </summary>
        internal static YbhUserResult PageInfo(int uid, int myuid)
        {
            // Fans are rows following this user, and follows count only rows with gzType 0. Likes
            // count jdzj_like rows on any news, Q&A or video owned by this user, with ObjJoin
            // finding the owner by type. isFollow counts rows where @myuid follows this user.
            var cols = ", (select count(*) from jdzj_guanzhu where cxljdzj_gzuid=u.cxljdzj_id) as cxljdzj_fansCount, (select count(*) from jdzj_guanzhu where cxljdzj_uid=u.cxljdzj_id and cxljdzj_gzType=0) as cxljdzj_followCount"
                + ", (select count(*) from jdzj_like o" + ObjJoin + " where coalesce(n.cxljdzj_uid,w.cxljdzj_uid,v.cxljdzj_uid)=u.cxljdzj_id) as cxljdzj_likeCount"
                + ", (select count(*) from jdzj_video where cxljdzj_uid=u.cxljdzj_id) as cxljdzj_videoCount, (select count(*) from jdzj_news where cxljdzj_uid=u.cxljdzj_id) as cxljdzj_newsCount"
                + ", (select count(*) from jdzj_wenda where cxljdzj_uid=u.cxljdzj_id) as cxljdzj_wendaCount, (select count(*) from jdzj_guanzhu where cxljdzj_uid=@myuid and cxljdzj_gzuid=u.cxljdzj_id) as cxljdzj_isFollow";
            // A uid of zero or less skips the query and returns 30001.
            var m = uid <= 0 ? null : SqlHelper.GetModel<ybhUser>(UserCols + cols + UserFrom + " where u.cxljdzj_id=@uid", new { uid, myuid });
            return m == null ? new YbhUserResult { status = 30001, msg = "未查到数据" } : new YbhUserResult { status = 10001, msg = "ok", data = m };
        }

        /// <summary>
        /// Header without a viewer, so myuid is 0.
        /// </summary>
        public YbhUserResult GetUserPageInfo(YbhParaUser item) { return PageInfo(item.uid, 0); }
        /// <summary>
        /// Passes the viewer's myuid, so isFollow reflects whether that viewer follows uid.
        /// </summary>
        public YbhUserResult GetUserPageInfoV2(YbhParaUser item) { return PageInfo(item.uid, item.myuid); }

        /// <summary>
        /// 用户发布的资讯、问答、视频
        /// </summary>
        public YbhPostResult GetDWNewsByPage(YbhParaUser item) { return Published(item, 1); }
        public YbhPostResult GetUserWendaByPage(YbhParaUser item) { return Published(item, 2); }
        public YbhPostResult GetUserVideoByPage(YbhParaUser item) { return Published(item, 3); }

        /// <summary>
        /// type is fixed by the public wrappers (1 news, 2 Q&amp;A, 3 video) and indexes
        /// PostTables.
        /// </summary>
        private static YbhPostResult Published(YbhParaUser item, int type)
        {
            if (item.uid <= 0)
            {
                return new YbhPostResult { status = 30001, msg = "参数有误" };
            }
            // Q&A lists carry the content text where news and video lists carry a picture.
            var title = type == 2 ? "o.cxljdzj_title, o.cxljdzj_content" : "o.cxljdzj_title, o.cxljdzj_pic";
            // type is emitted as a literal column, so every row tells which table it came from.
            return Posts("select o.cxljdzj_id, o.cxljdzj_uid, o.cxljdzj_addtime, " + type + " as cxljdzj_type, " + title, " from " + PostTables[type] + " o where o.cxljdzj_uid=@uid", item.page, item.pagesize, item.uid);
        }

        /// <summary>
        /// 关注列表（V2 带是否互关）
        /// </summary>
        public YbhUserResult GetFollowListByPage(YbhParaGuanzhu item) { return Guanzhu(item, false, false); }
        public YbhUserResult GetFollowListByPageV2(YbhParaGuanzhu item) { return Guanzhu(item, false, true); }

        /// <summary>
        /// 粉丝列表（V2 带是否互关；WEB 端同粉丝列表）
        /// </summary>
        public YbhUserResult GetFansListByPage(YbhParaGuanzhu item) { return Guanzhu(item, true, false); }
        public YbhUserResult GetFansListByPageV2(YbhParaGuanzhu item) { return Guanzhu(item, true, true); }
        /// <summary>
        /// The web fan list is the V2 fan list, with mutual-follow flags.
        /// </summary>
        public YbhUserResult GetXspFansListByPage(YbhParaGuanzhu item) { return Guanzhu(item, true, true); }

        private static YbhUserResult Guanzhu(YbhParaGuanzhu item, bool fans, bool huguan)
        {
            if (item.uid <= 0)
            {
                return new YbhUserResult { status = 30001, msg = "参数有误" };
            }
            // fans：g.uid 关注了 uid；否则 uid 关注了 g.gzuid
            var from = fans
                ? " from jdzj_guanzhu g join jdzj_user u on u.cxljdzj_id=g.cxljdzj_uid left join jdzj_userbasicinfo b on b.cxljdzj_uid=u.cxljdzj_id where g.cxljdzj_gzuid=@uid"
                : " from jdzj_guanzhu g join jdzj_user u on u.cxljdzj_id=g.cxljdzj_gzuid left join jdzj_userbasicinfo b on b.cxljdzj_uid=u.cxljdzj_id where g.cxljdzj_uid=@uid";
            // isHuguan checks the follow in the opposite direction. For a fan u, it asks whether
            // @uid follows u back; for someone @uid follows, it asks whether u follows @uid. 1
            // means mutual and 0 one-way.
            var cols = huguan ? ", (select count(*) from jdzj_guanzhu h where " + (fans ? "h.cxljdzj_uid=@uid and h.cxljdzj_gzuid=u.cxljdzj_id" : "h.cxljdzj_uid=u.cxljdzj_id and h.cxljdzj_gzuid=@uid") + ") as cxljdzj_isHuguan" : "";
            // Newest follow first, by guanzhu row id.
            return Users(cols, from, "g.cxljdzj_id desc", item.page, item.pagesize, new Dictionary<string, object> { { "uid", item.uid } });
        }

        /// <summary>
        /// The title comes from whichever of news, Q&amp;A or video ObjJoin matched by type; a type
        /// outside 1 to 3 or a deleted target leaves it null.
        /// </summary>
        private const string ObjCols = "select o.cxljdzj_id, o.cxljdzj_type, o.cxljdzj_objid, o.cxljdzj_uid, o.cxljdzj_addtime, coalesce(n.cxljdzj_title,w.cxljdzj_title,v.cxljdzj_title) as cxljdzj_title";

        /// <summary>
        /// 我的收藏
        /// </summary>
        public YbhPostResult GetMyStowByPage(YbhParaUser item)
        {
            if (item.uid <= 0)
            {
                return new YbhPostResult { status = 30001, msg = "参数有误" };
            }
            // Favourites are filtered by the saver's uid; pictures come only from news or video,
            // so Q&A favourites have a null pic.
            return Posts(ObjCols + ", coalesce(n.cxljdzj_pic,v.cxljdzj_pic) as cxljdzj_pic", " from jdzj_stow o" + ObjJoin + " where o.cxljdzj_uid=@uid", item.page, item.pagesize, item.uid);
        }

        /// <summary>
        /// 与我相关的评论、点赞：别人对我发布内容的评论、点赞（带对方名称、头像）
        /// </summary>
        public YbhPostResult GetMyCommentsByPage(YbhParaUser item) { return AboutMe(item, "jdzj_comment", ", o.cxljdzj_content"); }
        /// <summary>
        /// Likes add no extra columns, while comments add their text.
        /// </summary>
        public YbhPostResult GetMyLikeByPage(YbhParaUser item) { return AboutMe(item, "jdzj_like", ""); }

        private static YbhPostResult AboutMe(YbhParaUser item, string table, string cols)
        {
            if (item.uid <= 0)
            {
                return new YbhPostResult { status = 30001, msg = "参数有误" };
            }
            // Keeps comments or likes on content owned by @uid and leaves out those the owner made
            // on their own content; u and b describe the acting user, whose name falls back as in
            // UserCols.
            var from = " from " + table + " o" + ObjJoin + " left join jdzj_user u on u.cxljdzj_id=o.cxljdzj_uid left join jdzj_userbasicinfo b on b.cxljdzj_uid=o.cxljdzj_uid where coalesce(n.cxljdzj_uid,w.cxljdzj_uid,v.cxljdzj_uid)=@uid and o.cxljdzj_uid<>@uid";
            return Posts(ObjCols + cols + ", coalesce(nullif(b.cxljdzj_name2,''), u.cxljdzj_uname) as cxljdzj_name, b.cxljdzj_photo", from, item.page, item.pagesize, item.uid);
        }

        /// <summary>
        /// 删除我发布的内容：type 1 资讯、2 问答、3 视频
        /// </summary>
        public Result DeleteMyPublish(YbhParaGuanzhu item)
        {
            // Deletes only when the row with this id belongs to uid, so a missing id and another
            // owner's row both give 30002.
            if (item.uid <= 0 || item.id <= 0 || item.type < 1 || item.type > 3)
            {
                return new Result { status = 30001, msg = "参数有误" };
            }
            return SqlHelper.Execute("delete from " + PostTables[item.type] + " where cxljdzj_id=@id and cxljdzj_uid=@uid", new { item.id, item.uid }) > 0
                ? new Result { status = 10001, msg = "删除成功" } : new Result { status = 30002, msg = "未查到数据" };
        }

        /// <summary>
        /// 清空我的列表：type 1 收藏、2 评论、3 点赞，msg 为清除条数
        /// </summary>
        public Result ClearMyList(YbhParaUser item)
        {
            // Slot 0 is empty so type maps directly: 1 stow, 2 comment, 3 like.
            var tables = new[] { "", "jdzj_stow", "jdzj_comment", "jdzj_like" };
            if (item.uid <= 0 || item.type < 1 || item.type > 3)
            {
                return new Result { status = 30001, msg = "参数有误" };
            }
            // Deletes every row the user made in that table. msg holds the affected count as text,
            // "0" when already empty, still with status 10001.
            return new Result { status = 10001, msg = SqlHelper.Execute("delete from " + tables[item.type] + " where cxljdzj_uid=@uid", new { item.uid }).ToString() };
        }

        /// <summary>
        /// 视频认证信息：手机、企业名称、执照审核状态
        /// </summary>
        public UserList GetUserForVideo(ParaUser item)
        {
            // Passes only the id on to ZenlerixUserBll.
            return new ZenlerixUserBll().GetUserInfoOfRenzhengPage(new zenlerixUser { id = item.id });
        }

        /// <summary>
        /// 用户相关数据统计
        /// </summary>
        public YbhUserResult GetXspUserDataCount(ParaUser item)
        {
            // Same counts as the profile header for id, without a viewer.
            return PageInfo(item.id, 0);
        }

        /// <summary>
        /// 名企优视：标为名企的视频
        /// </summary>
        public YbhPostResult GetMHYSAdv()
        {
            // Up to 10 newest videos with ismq 1, each with the owning company's name where one
            // exists.
            var list = SqlHelper.GetList<ybhPost>("select o.cxljdzj_id, o.cxljdzj_uid, o.cxljdzj_title, o.cxljdzj_pic, o.cxljdzj_addtime, 3 as cxljdzj_type, c.cxljdzj_name from jdzj_video o left join jdzj_company c on c.cxljdzj_uid=o.cxljdzj_uid where o.cxljdzj_ismq=1 order by o.cxljdzj_id desc limit 10");
            // count is the list length here, at most 10, not a table total.
            return PostResult(list, list.Count);
        }

        /// <summary>
        /// 招聘顾问
        /// </summary>
        public YbhUserResult GetCustomerService()
        {
            // No paging: every row in id order, with count equal to the number returned.
            var list = SqlHelper.GetList<ybhUser>("select * from jdzj_guwen order by cxljdzj_id");
            return ListResult(list, list.Count);
        }

        /// <summary>
        /// 用户状态（msg 为状态值）
        /// </summary>
        public Result GetUserState(ParaEncrypt item) { return GetFlag(item, "cxljdzj_state"); }

        public Result UpdateUserState(ParaEncrypt item)
        {
            // When Para returns null, the 0 passed here is unused because SetFlag rejects a null
            // p.
            var p = ZenlerixUserBll.Para(item);
            return SetFlag(p, "cxljdzj_state", p == null ? 0 : p.state);
        }

        /// <summary>
        /// 推荐状态（1 允许推荐给企业）
        /// </summary>
        public Result GetTuijian(ParaEncrypt item) { return GetFlag(item, "cxljdzj_tuijian"); }

        public Result UpdateTuijian(ParaEncrypt item)
        {
            var p = ZenlerixUserBll.Para(item);
            // Same null handling as UpdateUserState, for the recommendation flag.
            return SetFlag(p, "cxljdzj_tuijian", p == null ? 0 : p.tuijian);
        }

        private static Result GetFlag(ParaEncrypt item, string column)
        {
            var p = ZenlerixUserBll.Para(item);
            // Only a decoded uid above 0 is queried; a null decode, a missing user or a null
            // column value all end as 30001.
            var v = p == null || p.uid <= 0 ? null : SqlHelper.Scalar("select " + column + " from jdzj_user where cxljdzj_id=@uid", new { p.uid });
            // On success msg holds the column value as text, e.g. "1".
            return v == null ? new Result { status = 30001, msg = "参数有误" } : new Result { status = 10001, msg = v.ToString() };
        }

        private static Result SetFlag(ParaYijian p, string column, int value)
        {
            // The checks short-circuit, so the update only runs for a decoded uid above 0; zero
            // affected rows, e.g. an unknown uid, also report 30001.
            if (p == null || p.uid <= 0 || SqlHelper.Execute("update jdzj_user set " + column + "=@value where cxljdzj_id=@uid", new { p.uid, value }) <= 0)
            {
                return new Result { status = 30001, msg = "参数有误" };
            }
            return new Result { status = 10001, msg = "修改成功" };
        }
    }
}
