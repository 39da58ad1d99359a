/*
 * Serves the Q&A API on jdzj_wenda (questions), jdzj_wendaanswer (answers) and jdzj_wendainvite
 * (invitations). Three pairs of select and from constants describe question rows, answer rows and
 * per-user ranking rows. Questions, Answers and the ranking methods append a where clause to one
 * of the from parts and pass it to LsfShejiaoNewsBll.Page. Question and answer details add one to
 * the hit count before they read the row. Answering through AddAnswer also marks the answerer's
 * invitations for that question as read, which ties answering to GetNoticeRead's unread state.
 */
using System.Collections.Generic;
using JDZJDAL;
using JDZJModel;

namespace JDZJBLL
{
    /// <summary>
    /// 问答：提问、回答、抢答、邀请回答、问题与回答列表、搜索、推荐与置顶、排行榜、被阅读榜
    /// </summary>
    public class YbhWendaBll
    {
        /// <summary>
        /// 问题列（w 为 jdzj_wenda），含提问者与回答数
        /// </summary>
        private const string QCols = "select w.*, coalesce(nullif(b.cxljdzj_name2,''), u.cxljdzj_uname) as cxljdzj_name, b.cxljdzj_photo, (select count(*) from jdzj_wendaanswer where cxljdzj_wid=w.cxljdzj_id) as cxljdzj_answers";

        /// <summary>
        /// Left joins keep a question listed even when the asker's user or basic-info row is gone.
        /// </summary>
        private const string QFrom = " from jdzj_wenda w left join jdzj_user u on u.cxljdzj_id=w.cxljdzj_uid left join jdzj_userbasicinfo b on b.cxljdzj_uid=w.cxljdzj_uid";

        /// <summary>
        /// 回答列（a 为 jdzj_wendaanswer），含回答者与问题标题
        /// </summary>
        private const string ACols = "select a.*, w.cxljdzj_title, coalesce(nullif(b.cxljdzj_name2,''), u.cxljdzj_uname) as cxljdzj_name, b.cxljdzj_photo";

        /// <summary>
        /// The question join is inner, so answers whose question no longer exists are never
        /// returned.
        /// </summary>
        private const string AFrom = " from jdzj_wendaanswer a join jdzj_wenda w on w.cxljdzj_id=a.cxljdzj_wid left join jdzj_user u on u.cxljdzj_id=a.cxljdzj_uid left join jdzj_userbasicinfo b on b.cxljdzj_uid=a.cxljdzj_uid";

        /// <summary>
        /// 排行榜用户列：回答数、提问数、回答被阅读总数
        /// </summary>
        private const string UCols = "select u.cxljdzj_id as cxljdzj_uid, coalesce(nullif(b.cxljdzj_name2,''), u.cxljdzj_uname) as cxljdzj_name, b.cxljdzj_photo, (select count(*) from jdzj_wendaanswer where cxljdzj_uid=u.cxljdzj_id) as cxljdzj_answers, (select count(*) from jdzj_wenda where cxljdzj_uid=u.cxljdzj_id) as cxljdzj_questions, (select coalesce(sum(cxljdzj_hits),0) from jdzj_wendaanswer where cxljdzj_uid=u.cxljdzj_id) as cxljdzj_hits";

        /// <summary>
        /// UCols computes three correlated subqueries for each user row, so each ranked user costs
        /// three extra aggregate queries.
        /// </summary>
        private const string UFrom = " from jdzj_user u left join jdzj_userbasicinfo b on b.cxljdzj_uid=u.cxljdzj_id";

        private static Dictionary<string, object> Args(string key, object value)
        {
            // Returns a mutable dictionary so that callers can add further parameters, as
            // GetRecommendQuestionByPage adds kw.
            return new Dictionary<string, object> { { key, value } };
        }

        private static Dictionary<string, object> Questions(string where, string order, int page, int pagesize, Dictionary<string, object> args)
        {
            // The where is appended straight after QFrom, so it may also begin with a join, as in
            // GetInvitedQuestionByPage.
            return LsfShejiaoNewsBll.Page<ybhWenda>(QCols, QFrom + where, order, page, pagesize, args);
        }

        private static Dictionary<string, object> Answers(string where, string order, int page, int pagesize, Dictionary<string, object> args)
        {
            return LsfShejiaoNewsBll.Page<ybhWenda>(ACols, AFrom + where, order, page, pagesize, args);
        }

        private static Dictionary<string, object> Data(ybhWenda m)
        {
            // A null model gives 30002. Otherwise the model goes into the ok reply under "data".
            return m == null ? LsfUserBasicInfoBll.Ret(30002, "未查到数据") : LsfUserBasicInfoBll.Ret(10001, "ok", "data", m);
        }

        private static ybhWenda Question(int id)
        {
            return SqlHelper.GetModel<ybhWenda>(QCols + QFrom + " where w.cxljdzj_id=@id", new { id });
        }

        /// <summary>
        /// 回答详情（阅读数加一）
        /// </summary>
        private static Dictionary<string, object> Answer(int id)
        {
            if (id <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // The hit count is raised before the read, so the returned row already includes this
            // view. The update runs even when the id does not exist, and then Data gives 30002.
            SqlHelper.Execute("update jdzj_wendaanswer set cxljdzj_hits=cxljdzj_hits+1 where cxljdzj_id=@id", new { id });
            return Data(SqlHelper.GetModel<ybhWenda>(ACols + AFrom + " where a.cxljdzj_id=@id", new { id }));
        }

        /// <summary>
        /// 回答问题 wid，isquick 为抢答（每个问题只有第一个抢答成功）
        /// </summary>
        private static Dictionary<string, object> AddAnswer(ParaWendaPublish item, int isquick)
        {
            if (item == null || item.uid <= 0 || item.wid <= 0 || string.IsNullOrEmpty(item.content))
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // The question must exist before an answer is stored.
            if (Question(item.wid) == null)
            {
                return LsfUserBasicInfoBll.Ret(30002, "问题不存在");
            }
            // A quick answer is refused once any quick answer exists for the question, so at most
            // one is accepted there. Ordinary answers skip this check.
            if (isquick == 1 && SqlHelper.ScalarInt("select count(*) from jdzj_wendaanswer where cxljdzj_wid=@wid and cxljdzj_isquick=1", new { item.wid }) > 0)
            {
                return LsfUserBasicInfoBll.Ret(30003, "已被抢答");
            }
            var id = SqlHelper.Insert("insert into jdzj_wendaanswer (cxljdzj_wid,cxljdzj_uid,cxljdzj_content,cxljdzj_isquick) values (@wid,@uid,@content,@isquick)", new { item.wid, item.uid, item.content, isquick });
            // Marks every invitation to this user for this question as read, because answering
            // settles the invitation.
            SqlHelper.Execute("update jdzj_wendainvite set cxljdzj_isread=1 where cxljdzj_wid=@wid and cxljdzj_touid=@uid", new { item.wid, item.uid });
            return LsfUserBasicInfoBll.Ret(10001, "ok", "id", id);
        }

        /// <summary>
        /// 返点问答列表：问题按最新
        /// </summary>
        public Dictionary<string, object> GetWendaByPage(ParaWenda item)
        {
            return item == null ? LsfUserBasicInfoBll.Ret(30001, "参数有误") : Questions("", "w.cxljdzj_id desc", item.page, item.pagesize, new Dictionary<string, object>());
        }

        /// <summary>
        /// 返点问答详情：问题及其全部回答
        /// </summary>
        public Dictionary<string, object> GetAnswerDetail(ParaWenda item)
        {
            // A null item or an id of 0 or less skips the lookup. The next branch then tells a bad
            // id (30001) apart from a missing question (30002).
            var q = item == null || item.id <= 0 ? null : Question(item.id);
            if (q == null)
            {
                return item == null || item.id <= 0 ? LsfUserBasicInfoBll.Ret(30001, "参数有误") : LsfUserBasicInfoBll.Ret(30002, "未查到数据");
            }
            var d = LsfUserBasicInfoBll.Ret(10001, "ok", "data", q);
            // Every answer is returned oldest first with no paging, alongside the question in
            // "data".
            d["dataList"] = SqlHelper.GetList<ybhWenda>(ACols + AFrom + " where a.cxljdzj_wid=@id order by a.cxljdzj_id", new { item.id });
            return d;
        }

        /// <summary>
        /// 发布：wid 大于 0 时回答该问题，否则提问（标题必填）
        /// </summary>
        public Dictionary<string, object> Publish(ParaWendaPublish item)
        {
            // A positive wid sends the request to the answer path, where title is ignored and
            // content is required.
            if (item != null && item.wid > 0)
            {
                return AddAnswer(item, 0);
            }
            if (item == null || item.uid <= 0 || string.IsNullOrEmpty(item.title))
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // Asking a question needs uid and title. A null content is stored as an empty string,
            // and the new question id is returned under "id".
            return LsfUserBasicInfoBll.Ret(10001, "ok", "id", SqlHelper.Insert("insert into jdzj_wenda (cxljdzj_uid,cxljdzj_title,cxljdzj_content) values (@uid,@title,@content)", new { item.uid, item.title, content = item.content ?? "" }));
        }

        /// <summary>
        /// Same path as ordinary answering, with the one-quick-answer-per-question check turned on.
        /// </summary>
        public Dictionary<string, object> AddQuickAnswer(ParaWendaPublish item) { return AddAnswer(item, 1); }

        /// <summary>
        /// 问题 wid 的被邀请用户
        /// </summary>
        public Dictionary<string, object> GetInvitedUserListByPage(ParaWenda item)
        {
            if (item == null || item.wid <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // Uses UCols, so each invited user comes with answer, question and hit totals. The
            // newest invitations come first.
            return LsfShejiaoNewsBll.Page<ybhWenda>(UCols, " from jdzj_wendainvite i join jdzj_user u on u.cxljdzj_id=i.cxljdzj_touid left join jdzj_userbasicinfo b on b.cxljdzj_uid=u.cxljdzj_id where i.cxljdzj_wid=@wid",
                "i.cxljdzj_id desc", item.page, item.pagesize, Args("wid", item.wid));
        }

        /// <summary>
        /// uid 邀请 touid 回答问题 wid（重复邀请不再记录）
        /// </summary>
        public Dictionary<string, object> InviteToAnswer(ParaWenda item)
        {
            // Self-invitations and missing ids are rejected before any query runs.
            if (item == null || item.uid <= 0 || item.wid <= 0 || item.touid <= 0 || item.uid == item.touid)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // The item itself is the parameter object, so its wid, uid and touid bind to the
            // placeholders by name.
            if (Question(item.wid) == null || SqlHelper.ScalarInt("select count(*) from jdzj_user where cxljdzj_id=@touid", item) <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30002, "问题或用户不存在");
            }
            // insert ignore skips a row that clashes with a table key. Zero affected rows is
            // reported as already invited.
            return SqlHelper.Execute("insert ignore into jdzj_wendainvite (cxljdzj_wid,cxljdzj_uid,cxljdzj_touid) values (@wid,@uid,@touid)", item) > 0 ? LsfUserBasicInfoBll.Ret(10001, "邀请成功") : LsfUserBasicInfoBll.Ret(30003, "已邀请过");
        }

        /// <summary>
        /// 问题详情（阅读数加一）
        /// </summary>
        public Dictionary<string, object> GetQuestionDetail(ParaWenda item)
        {
            if (item == null || item.id <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // The increment comes before the read, so the returned hits include this view. A
            // missing id still runs the update and then returns 30002.
            SqlHelper.Execute("update jdzj_wenda set cxljdzj_hits=cxljdzj_hits+1 where cxljdzj_id=@id", new { item.id });
            return Data(Question(item.id));
        }

        /// <summary>
        /// 问题 wid 的回答：type 1 最热（点赞、阅读），否则最新
        /// </summary>
        public Dictionary<string, object> GetAnswerByPage(ParaWenda item)
        {
            if (item == null || item.wid <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // For example, type 1 orders by likes, then hits, then newest. Any other type is
            // newest first.
            return Answers(" where a.cxljdzj_wid=@wid", item.type == 1 ? "a.cxljdzj_zan desc, a.cxljdzj_hits desc, a.cxljdzj_id desc" : "a.cxljdzj_id desc", item.page, item.pagesize, Args("wid", item.wid));
        }

        /// <summary>
        /// 相关推荐：除问题 id 外、标题含关键字的问题，按阅读数
        /// </summary>
        public Dictionary<string, object> GetRecommendQuestionByPage(ParaNewsDetail item)
        {
            if (item == null)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            var args = Args("id", item.id);
            // A null keyword becomes "%%", so every question except id matches. An id of 0
            // excludes nothing.
            args["kw"] = "%" + (item.keyword ?? "") + "%";
            return Questions(" where w.cxljdzj_id<>@id and w.cxljdzj_title like @kw", "w.cxljdzj_hits desc, w.cxljdzj_id desc", item.page, item.pagesize, args);
        }

        /// <summary>
        /// 专家置顶问题
        /// </summary>
        public Dictionary<string, object> GetTopQuestionList(ParaNewsDetail item)
        {
            return item == null ? LsfUserBasicInfoBll.Ret(30001, "参数有误") : Questions(" where w.cxljdzj_istop=1", "w.cxljdzj_id desc", item.page, item.pagesize, new Dictionary<string, object>());
        }

        /// <summary>
        /// 问题列表（uid 大于 0 时为该用户的提问）
        /// </summary>
        public Dictionary<string, object> GetQuestionListByPage(ParaNewsDetail item)
        {
            // Only a uid of exactly 0 lists everyone; a negative uid matches no rows. Pinned
            // questions come first.
            return item == null ? LsfUserBasicInfoBll.Ret(30001, "参数有误") : Questions(" where (@uid=0 or w.cxljdzj_uid=@uid)", "w.cxljdzj_istop desc, w.cxljdzj_id desc", item.page, item.pagesize, Args("uid", item.uid));
        }

        /// <summary>
        /// 邀请 uid 回答的问题
        /// </summary>
        public Dictionary<string, object> GetInvitedQuestionByPage(ParaWenda item)
        {
            if (item == null || item.uid <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // This where begins with a join that links the question to its invitations. Ordering
            // by invitation id puts the latest invitation first.
            return Questions(" join jdzj_wendainvite i on i.cxljdzj_wid=w.cxljdzj_id where i.cxljdzj_touid=@uid", "i.cxljdzj_id desc", item.page, item.pagesize, Args("uid", item.uid));
        }

        /// <summary>
        /// 按关键字搜索问题标题与内容
        /// </summary>
        public Dictionary<string, object> SearchQuestion(ParaWendaPublish item)
        {
            if (item == null || string.IsNullOrEmpty(item.keyword))
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // The same %keyword% pattern is tested against both title and content.
            return Questions(" where (w.cxljdzj_title like @kw or w.cxljdzj_content like @kw)", "w.cxljdzj_id desc", item.page, item.pagesize, Args("kw", "%" + item.keyword + "%"));
        }

        /// <summary>
        /// 邀请推送标记已读：id 大于 0 时只标记该问题的邀请
        /// </summary>
        public Dictionary<string, object> GetNoticeRead(ybhWenda item)
        {
            if (item == null || item.uid <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // Touches only unread invitations. An id of 0 marks all of the user's invitations, and
            // the reply's "count" is the number of rows changed.
            var n = SqlHelper.Execute("update jdzj_wendainvite set cxljdzj_isread=1 where cxljdzj_touid=@uid and cxljdzj_isread=0 and (@id=0 or cxljdzj_wid=@id)", new { item.uid, item.id });
            return LsfUserBasicInfoBll.Ret(10001, "ok", "count", n);
        }

        /// <summary>
        /// 榜上有名：按回答数排名的用户
        /// </summary>
        public Dictionary<string, object> GetWDRankingByPage(ParaWenda item)
        {
            if (item == null)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // Only users with at least one answer appear. The order uses UCols aliases: answer
            // count, then total hits, then user id.
            return LsfShejiaoNewsBll.Page<ybhWenda>(UCols, UFrom + " where u.cxljdzj_id in (select cxljdzj_uid from jdzj_wendaanswer)", "cxljdzj_answers desc, cxljdzj_hits desc, u.cxljdzj_id", item.page, item.pagesize, new Dictionary<string, object>());
        }

        /// <summary>
        /// 排行榜用户信息与名次
        /// </summary>
        public Dictionary<string, object> GetWendaUserInfo(ParaWenda item)
        {
            if (item == null || item.uid <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            var m = SqlHelper.GetModel<ybhWenda>(UCols + UFrom + " where u.cxljdzj_id=@uid", new { item.uid });
            var d = Data(m);
            if (m != null)
            {
                // The rank is 1 plus the number of users with strictly more answers, so tied users
                // share a rank. For example, with 5 answers, when two users have 7 and 6, the rank
                // is 3. Users with no answers get 0.
                d["ranking"] = m.answers == 0 ? 0 : 1 + SqlHelper.ScalarInt("select count(*) from (select cxljdzj_uid from jdzj_wendaanswer group by cxljdzj_uid having count(*)>@n) t", new { n = m.answers });
            }
            return d;
        }

        /// <summary>
        /// 用户 uid 的回答
        /// </summary>
        public Dictionary<string, object> GetMyAnswersByPage(ParaWenda item)
        {
            if (item == null || item.uid <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            return Answers(" where a.cxljdzj_uid=@uid", "a.cxljdzj_id desc", item.page, item.pagesize, Args("uid", item.uid));
        }

        /// <summary>
        /// 被阅读榜：阅读最多的前 10 个回答
        /// </summary>
        public Dictionary<string, object> GetryList(ParaWenda item)
        {
            // Ignores paging and the item, and returns the 10 most-read answers. An empty list
            // gives 30002.
            var list = SqlHelper.GetList<ybhWenda>(ACols + AFrom + " order by a.cxljdzj_hits desc, a.cxljdzj_id desc limit 10");
            return list.Count == 0 ? LsfUserBasicInfoBll.Ret(30002, "未查到数据") : LsfUserBasicInfoBll.Ret(10001, "ok", "dataList", list);
        }

        /// <summary>
        /// 被阅读榜分页
        /// </summary>
        public Dictionary<string, object> GetryByPage(ParaWenda item)
        {
            return item == null ? LsfUserBasicInfoBll.Ret(30001, "参数有误") : Answers("", "a.cxljdzj_hits desc, a.cxljdzj_id desc", item.page, item.pagesize, new Dictionary<string, object>());
        }

        /// <summary>
        /// 被阅读榜详情：回答 id（阅读数加一）
        /// </summary>
        public Dictionary<string, object> GetryDetail(ParaWenda item)
        {
            // Reuses Answer, so opening an entry from the most-read list also adds one to that
            // answer's hit count.
            return item == null ? LsfUserBasicInfoBll.Ret(30001, "参数有误") : Answer(item.id);
        }
    }
}
