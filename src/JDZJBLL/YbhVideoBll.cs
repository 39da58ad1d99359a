/*
 * Serves the video ("workplace show") API: it lists, publishes, shows details for, links, deletes,
 * counts plays of and takes sign-ups for rows of jdzj_video. Most list methods build a where
 * clause and a parameter dictionary, then pass both to Page, which runs one paged query built from
 * Cols and From and, when that page has rows, a count over the same From and where. Workplace-show
 * videos use type XspType, and their company and job links live in jdzj_xsprelation, which
 * XspPublish, AddXspRelation and AddXspRelationOnPublish fill through AddRelation. Sign-ups store
 * the uploader as cxljdzj_cuid, which is what GetSignUpListByPage filters on.
 */
using System.Collections.Generic;
using System.Linq;
using JDZJDAL;
using JDZJModel;
using LsfComm;

namespace JDZJBLL
{
    /// <summary>
    /// 视频（职场秀）：列表、发布、详情、企业关联、删除、报名、播放量、观看记录与权限
    /// </summary>
    public class YbhVideoBll
    {
        /// <summary>
        /// 职场秀的视频类型
        /// </summary>
        private const int XspType = 1;

        /// <summary>
        /// Select list shared by every video query. The display name falls back from the basic-info
        /// name to the login name when the former is empty. The sign-up count is a correlated
        /// subquery, so each returned row costs one extra count.
        /// </summary>
        private const string Cols = "select v.*, t.cxljdzj_name as cxljdzj_typename, coalesce(nullif(b.cxljdzj_name2,''), u.cxljdzj_uname) as cxljdzj_name, b.cxljdzj_photo, c.cxljdzj_name as cxljdzj_comName"
            + ", (select count(*) from jdzj_videosignup s where s.cxljdzj_vid=v.cxljdzj_id) as cxljdzj_signUpCount";

        /// <summary>
        /// All joins here are left joins, so a video still appears when its type, user, basic info
        /// or company row is absent; those columns then come back null.
        /// </summary>
        private const string From = " from jdzj_video v left join jdzj_videotype t on t.cxljdzj_id=v.cxljdzj_typeid left join jdzj_user u on u.cxljdzj_id=v.cxljdzj_uid"
            + " left join jdzj_userbasicinfo b on b.cxljdzj_uid=v.cxljdzj_uid left join jdzj_company c on c.cxljdzj_uid=v.cxljdzj_uid";

        /// <summary>
        /// Wraps a list in the standard reply. Any count of 0 or less gives 30002 and drops the
        /// list, so callers treat "no rows" as an error status and not as an empty success.
        /// </summary>
        private static Dictionary<string, object> ListResult(object list, int count)
        {
            if (count <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30002, "返回数据为空");
            }
            var r = LsfUserBasicInfoBll.Ret(10001, "ok");
            r["dataList"] = list;
            r["count"] = count;
            return r;
        }

        /// <summary>
        /// 视频分页：where 以 " where" 开头
        /// </summary>
        private static Dictionary<string, object> Page(string where, string order, int page, int pagesize, Dictionary<string, object> args)
        {
            int p, size;
            // Paging decides the final page and size values. For example, if it yields p=3 and
            // size=10, skip is 20, and the query returns rows 21 to 30.
            YbhUserBll.Paging(page, pagesize, out p, out size);
            args["skip"] = (p - 1) * size;
            args["size"] = size;
            // The where clause is concatenated and must bring its own " where". The same args
            // dictionary feeds both this query and the count, so every placeholder in the where
            // has to be in args before this call.
            var list = SqlHelper.GetList<ybhVideo>(Cols + From + where + " order by " + order + " limit @skip,@size", args);
            // The total is counted only when the page has rows. A page past the end therefore
            // returns 30002, even when earlier pages hold data.
            return ListResult(list, list.Count == 0 ? 0 : SqlHelper.ScalarInt("select count(*)" + From + where, args));
        }

        /// <summary>
        /// 已审核视频的条件：typeid 大于 0 时按类型，keyword 按标题
        /// </summary>
        private static string Where(ParaVideo item, int typeid, Dictionary<string, object> args)
        {
            // Writes typeid and kw into the caller's dictionary, so callers must pass this same
            // dictionary on to Page. A typeid of 0 or less makes the type test true for every row.
            args["typeid"] = typeid;
            // A null keyword becomes "%%", which matches every non-null title.
            args["kw"] = "%" + (item.keyword ?? "") + "%";
            return " where v.cxljdzj_state=1 and (@typeid<=0 or v.cxljdzj_typeid=@typeid) and v.cxljdzj_title like @kw";
        }

        private static ybhVideo GetModel(int id)
        {
            // Returns null for ids of 0 or less without querying. The state is not filtered, so
            // unreviewed videos are returned too.
            return id <= 0 ? null : SqlHelper.GetModel<ybhVideo>(Cols + From + " where v.cxljdzj_id=@id", new { id });
        }

        public Dictionary<string, object> GetVideoListByPage(ParaVideo item)
        {
            item = item ?? new ParaVideo();
            // uid is added first and Where adds typeid and kw to the same dictionary. A uid of 0
            // or less turns off the uploader filter.
            var args = new Dictionary<string, object> { { "uid", item.uid } };
            return Page(Where(item, item.typeid, args) + " and (@uid<=0 or v.cxljdzj_uid=@uid)", "v.cxljdzj_id desc", item.page, item.pagesize, args);
        }

        public Dictionary<string, object> GetXspVideoListByPageU(ParaVideo item)
        {
            item = item ?? new ParaVideo();
            var args = new Dictionary<string, object>();
            return Page(Where(item, XspType, args), "v.cxljdzj_id desc", item.page, item.pagesize, args);
        }

        /// <summary>
        /// 返点 APP：有企业关联的职场秀
        /// </summary>
        public Dictionary<string, object> GetBelronexAppXspVideoListByPageU(ParaVideo item)
        {
            item = item ?? new ParaVideo();
            var args = new Dictionary<string, object>();
            // Keeps only reviewed workplace-show videos that have at least one row in
            // jdzj_xsprelation.
            return Page(Where(item, XspType, args) + " and exists (select 1 from jdzj_xsprelation r where r.cxljdzj_vid=v.cxljdzj_id)", "v.cxljdzj_id desc", item.page, item.pagesize, args);
        }

        /// <summary>
        /// PC 企业端：企业（cid）发布或关联的职场秀
        /// </summary>
        public Dictionary<string, object> GetXspVideoListByPageE(ParaVideo item)
        {
            if (item == null || item.cid <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            var args = new Dictionary<string, object> { { "cid", item.cid } };
            // There is no state filter, so unreviewed videos appear here. A video matches when cid
            // uploaded it or when it has a relation row for cid.
            return Page(" where v.cxljdzj_typeid=" + XspType + " and (v.cxljdzj_uid=@cid or exists (select 1 from jdzj_xsprelation r where r.cxljdzj_vid=v.cxljdzj_id and r.cxljdzj_cid=@cid))", "v.cxljdzj_id desc", item.page, item.pagesize, args);
        }

        /// <summary>
        /// 轮播：先轮播位，再按播放量
        /// </summary>
        public Dictionary<string, object> GetSlideVideoListByPage(ParaVideo item)
        {
            item = item ?? new ParaVideo();
            var args = new Dictionary<string, object>();
            // Ordering on isSlide first places slide videos at the top, then by play count and
            // newest id.
            return Page(Where(item, XspType, args), "v.cxljdzj_isSlide desc, v.cxljdzj_view desc, v.cxljdzj_id desc", item.page, item.pagesize, args);
        }

        /// <summary>
        /// 用户自己的视频（含未审核）
        /// </summary>
        public Dictionary<string, object> GetMyXspVideoListByPage(ParaVideo item)
        {
            if (item == null || item.uid <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // There is no state filter, so the user's unreviewed videos are included.
            return Page(" where v.cxljdzj_uid=@uid", "v.cxljdzj_id desc", item.page, item.pagesize, new Dictionary<string, object> { { "uid", item.uid } });
        }

        /// <summary>
        /// 推荐视频：推荐位优先，再按播放量
        /// </summary>
        public Dictionary<string, object> GetRecommendVideos()
        {
            // Ignores paging and returns at most 10 reviewed videos: recommended ones first, then
            // by play count.
            var list = SqlHelper.GetList<ybhVideo>(Cols + From + " where v.cxljdzj_state=1 order by v.cxljdzj_istuijian desc, v.cxljdzj_view desc, v.cxljdzj_id desc limit 10");
            return ListResult(list, list.Count);
        }

        /// <summary>
        /// 同类型的推荐职场秀（不含当前视频 id）
        /// </summary>
        public Dictionary<string, object> GetXspRJVideoList(ParaVideo item)
        {
            // The current video must exist. Its type, not XspType, selects the related videos.
            var v = item == null ? null : GetModel(item.id);
            if (v == null)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            var list = SqlHelper.GetList<ybhVideo>(Cols + From + " where v.cxljdzj_state=1 and v.cxljdzj_typeid=@typeid and v.cxljdzj_id<>@id order by v.cxljdzj_view desc, v.cxljdzj_id desc limit @size",
                new { v.typeid, v.id, size = item.pagesize <= 0 || item.pagesize > 100 ? 10 : item.pagesize });
            return ListResult(list, list.Count);
        }

        /// <summary>
        /// 视频详情；uid 大于 0 时 isSignUp 为其是否已报名
        /// </summary>
        public Dictionary<string, object> GetVideoDetail(ParaVideo item)
        {
            if (item == null || item.id <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            var v = GetModel(item.id);
            if (v == null)
            {
                return LsfUserBasicInfoBll.Ret(30002, "未查到数据");
            }
            // Counts the sign-ups for this video by item.uid. Any nonzero count means signed up.
            v.isSignUp = SqlHelper.ScalarInt("select count(*) from jdzj_videosignup where cxljdzj_vid=@id and cxljdzj_uid=@uid", new { item.id, item.uid });
            var r = LsfUserBasicInfoBll.Ret(10001, "ok");
            r["data"] = v;
            return r;
        }

        /// <summary>
        /// 职场秀详情：视频与关联企业的职位
        /// </summary>
        public Dictionary<string, object> GetXspVideoDetail(ParaVideo item)
        {
            var r = GetVideoDetail(item);
            // The cast reads back the status that Ret stored. Job rows are added only when the
            // detail lookup succeeded.
            if ((int)r["status"] == 10001)
            {
                // Job rows are carried in ybhVideo by using aliases: the job name becomes title,
                // and comName comes from the company whose uid is the relation's cid.
                r["jobList"] = SqlHelper.GetList<ybhVideo>("select j.cxljdzj_id, j.cxljdzj_uid, j.cxljdzj_jobname as cxljdzj_title, c.cxljdzj_name as cxljdzj_comName from jdzj_xsprelation r join jdzj_releasejob j on j.cxljdzj_id=r.cxljdzj_jobid"
                    + " left join jdzj_company c on c.cxljdzj_uid=r.cxljdzj_cid where r.cxljdzj_vid=@id order by r.cxljdzj_id", new { item.id });
            }
            return r;
        }

        /// <summary>
        /// 发布视频：msg 为新视频 id
        /// </summary>
        public Dictionary<string, object> Publish(ParaVideoPublish item)
        {
            // A null item passes type 0, but Insert rejects a null item before it checks the type.
            return Insert(item, item == null ? 0 : item.typeid);
        }

        /// <summary>
        /// 发布职场秀：并关联企业（cid，缺省为发布者）与职位 jobids
        /// </summary>
        public Dictionary<string, object> XspPublish(ParaVideoPublish item)
        {
            // On success Insert puts the new id in msg as text, and the next step parses it back.
            // Relations are added only after the video row exists.
            var r = Insert(item, XspType);
            if ((int)r["status"] == 10001 && !string.IsNullOrEmpty(item.jobids))
            {
                // When cid is not given, the logged-in uploader is taken as the company.
                // AddRelation links only jobs that this cid owns.
                AddRelation(int.Parse((string)r["msg"]), item.cid > 0 ? item.cid : LsfUserVipBll.LoginUid(), item.jobids);
            }
            return r;
        }

        private static Dictionary<string, object> Insert(ParaVideoPublish item, int typeid)
        {
            // Title and url are required. Pic and content may be null and are stored as empty
            // strings.
            if (item == null || string.IsNullOrEmpty(item.title) || string.IsNullOrEmpty(item.url))
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // The type must exist in jdzj_videotype. An unknown type gives 30002 and inserts
            // nothing.
            if (SqlHelper.ScalarInt("select count(*) from jdzj_videotype where cxljdzj_id=@typeid", new { typeid }) <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30002, "视频类型不存在");
            }
            // The uploader is always the logged-in user, never a uid from the request. New rows
            // get whatever defaults the table gives for state and view.
            int id = SqlHelper.Insert("insert into jdzj_video (cxljdzj_uid,cxljdzj_typeid,cxljdzj_title,cxljdzj_pic,cxljdzj_url,cxljdzj_content) values (@uid,@typeid,@title,@pic,@url,@content)",
                new { uid = LsfUserVipBll.LoginUid(), typeid, item.title, pic = item.pic ?? "", item.url, content = item.content ?? "" });
            return LsfUserBasicInfoBll.Ret(10001, id.ToString());
        }

        /// <summary>
        /// 发布前检查：账号可用；企业用户须已填写企业信息
        /// </summary>
        public Dictionary<string, object> CheckBeforePublish(ParaVideo item)
        {
            // Reuses ybhVideo to carry user fields: the user type goes into typeid, the login-deny
            // flag into state, and the company name into comName. The item argument is not used.
            var u = SqlHelper.GetModel<ybhVideo>("select u.cxljdzj_id, u.cxljdzj_type as cxljdzj_typeid, u.cxljdzj_denyloginState as cxljdzj_state, c.cxljdzj_name as cxljdzj_comName from jdzj_user u left join jdzj_company c on c.cxljdzj_uid=u.cxljdzj_id where u.cxljdzj_id=@uid",
                new { uid = LsfUserVipBll.LoginUid() });
            // A missing user or any nonzero deny state gives 30002.
            if (u == null || u.state != 0)
            {
                return LsfUserBasicInfoBll.Ret(30002, "账号不可用");
            }
            // User type 1 with no company row or an empty company name gives 30003.
            if (u.typeid == 1 && string.IsNullOrEmpty(u.comName))
            {
                return LsfUserBasicInfoBll.Ret(30003, "请先完善企业信息");
            }
            return LsfUserBasicInfoBll.Ret(10001, "ok");
        }

        /// <summary>
        /// 可发布的视频类型：按用户类型；未知用户只可发布职场秀
        /// </summary>
        public Dictionary<string, object> VerifyPublish(ParaVideo item)
        {
            // Scalar returns null for an unknown uid or a null item, and null then becomes -1.
            var type = SqlHelper.Scalar("select cxljdzj_type from jdzj_user where cxljdzj_id=@uid", new { uid = item == null ? 0 : item.uid });
            // For example, user type 2 gets the types whose usertype is -1 or 2, while an unknown
            // user gets only the -1 types.
            var list = SqlHelper.GetList<ybhVideoType>("select * from jdzj_videotype where cxljdzj_usertype=-1 or cxljdzj_usertype=@type order by cxljdzj_sort, cxljdzj_id", new { type = type ?? -1 });
            return ListResult(list, list.Count);
        }

        public Dictionary<string, object> GetVideoType(ParaVideo item)
        {
            var list = SqlHelper.GetList<ybhVideoType>("select * from jdzj_videotype order by cxljdzj_sort, cxljdzj_id");
            return ListResult(list, list.Count);
        }

        /// <summary>
        /// 企业关联：为视频 vid 添加企业 cid 自己的职位 jobids（已有的不重复添加），msg 为新增条数
        /// </summary>
        public Dictionary<string, object> AddXspRelation(ParaXspVideo item)
        {
            // The video must exist and cid must be positive. The msg of the reply is the number of
            // relation rows that were actually added.
            if (item == null || item.cid <= 0 || GetModel(item.vid) == null)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            return LsfUserBasicInfoBll.Ret(10001, AddRelation(item.vid, item.cid, item.jobids).ToString());
        }

        /// <summary>
        /// 发布时刷新关联：当前企业在自己视频上的关联换成 jobids
        /// </summary>
        public Dictionary<string, object> AddXspRelationOnPublish(ParaXspVideo item)
        {
            // The logged-in user acts as the company, and only the uploader of vid may pass this
            // check.
            int cid = LsfUserVipBll.LoginUid();
            var v = item == null ? null : GetModel(item.vid);
            if (v == null || v.uid != cid)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // Deletes this company's links on the video first, so links missing from the new
            // jobids are removed and the rest are re-added.
            SqlHelper.Execute("delete from jdzj_xsprelation where cxljdzj_vid=@vid and cxljdzj_cid=@cid", new { item.vid, cid });
            return LsfUserBasicInfoBll.Ret(10001, AddRelation(item.vid, cid, item.jobids).ToString());
        }

        private static int AddRelation(int vid, int cid, string jobids)
        {
            int n = 0;
            // Splits jobids on commas and trims each part. Entries converted to 0 or less are
            // dropped, and duplicates collapse. For example, "3, 5,3" tries jobs 3 and 5 once
            // each.
            foreach (var jobid in (jobids ?? "").Split(',').Select(s => dataConversion.FormateInt(s.Trim(), 0)).Where(j => j > 0).Distinct())
            {
                // The insert-select adds a row only when the job exists, is owned by cid and is
                // not yet linked. Each call therefore adds 0 or 1 rows, and n counts the real
                // inserts.
                n += SqlHelper.Execute("insert into jdzj_xsprelation (cxljdzj_vid,cxljdzj_cid,cxljdzj_jobid) select @vid,@cid,j.cxljdzj_id from jdzj_releasejob j where j.cxljdzj_id=@jobid and j.cxljdzj_uid=@cid"
                    + " and not exists (select 1 from jdzj_xsprelation r where r.cxljdzj_vid=@vid and r.cxljdzj_cid=@cid and r.cxljdzj_jobid=@jobid)",
                    new { vid, cid, jobid });
            }
            return n;
        }

        /// <summary>
        /// 删除自己的视频及其关联、报名与观看记录
        /// </summary>
        public Dictionary<string, object> DeleteXspVideo(ParaVideo item)
        {
            var args = new { id = item == null ? 0 : item.id, uid = LsfUserVipBll.LoginUid() };
            // The delete matches on both id and the logged-in uid, so only the uploader's own
            // video is removed. Dependent rows are cleared only after that delete hits a row.
            if (SqlHelper.Execute("delete from jdzj_video where cxljdzj_id=@id and cxljdzj_uid=@uid", args) <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30002, "未查到数据");
            }
            // One call sends three statements that clear the relations, sign-ups and views of the
            // deleted video.
            SqlHelper.Execute("delete from jdzj_xsprelation where cxljdzj_vid=@id; delete from jdzj_videosignup where cxljdzj_vid=@id; delete from jdzj_videoview where cxljdzj_vid=@id", args);
            return LsfUserBasicInfoBll.Ret(10001, "删除成功");
        }

        /// <summary>
        /// PC 端删除：去掉当前企业与视频 id 的关联
        /// </summary>
        public Dictionary<string, object> DeleteXspRelation(ParaVideo item)
        {
            // Removes only the links where the logged-in user is the company. The video itself
            // stays.
            return SqlHelper.Execute("delete from jdzj_xsprelation where cxljdzj_vid=@id and cxljdzj_cid=@cid", new { id = item == null ? 0 : item.id, cid = LsfUserVipBll.LoginUid() }) > 0
                ? LsfUserBasicInfoBll.Ret(10001, "删除成功") : LsfUserBasicInfoBll.Ret(30002, "未查到数据");
        }

        /// <summary>
        /// 点击播放：播放量加一
        /// </summary>
        public Dictionary<string, object> UpdateXspView(ParaVideo item)
        {
            // Returns 30002 when no video has this id. A null item uses id 0.
            return SqlHelper.Execute("update jdzj_video set cxljdzj_view=cxljdzj_view+1 where cxljdzj_id=@id", new { id = item == null ? 0 : item.id }) > 0
                ? LsfUserBasicInfoBll.Ret(10001, "ok") : LsfUserBasicInfoBll.Ret(30002, "未查到数据");
        }

        /// <summary>
        /// 修改播放量为 view
        /// </summary>
        public Dictionary<string, object> UpdateView(ParaVideo item)
        {
            // Negative play counts are rejected. Zero is allowed and resets the count.
            if (item == null || item.view < 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // Sets the count outright, unlike UpdateXspView, which adds one.
            return SqlHelper.Execute("update jdzj_video set cxljdzj_view=@view where cxljdzj_id=@id", new { item.id, item.view }) > 0 ? LsfUserBasicInfoBll.Ret(10001, "ok") : LsfUserBasicInfoBll.Ret(30002, "未查到数据");
        }

        /// <summary>
        /// 通过视频报名（当前用户）
        /// </summary>
        public Dictionary<string, object> VideoSignUp(ParaVideo item)
        {
            var v = item == null ? null : GetModel(item.id);
            if (v == null)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // The uploader is stored as cuid for GetSignUpListByPage. insert ignore skips a row
            // that clashes with a table key, and 0 affected rows is then reported as already
            // signed up.
            int n = SqlHelper.Execute("insert ignore into jdzj_videosignup (cxljdzj_vid,cxljdzj_uid,cxljdzj_cuid) values (@vid,@uid,@cuid)", new { vid = v.id, uid = LsfUserVipBll.LoginUid(), cuid = v.uid });
            return n > 0 ? LsfUserBasicInfoBll.Ret(10001, "报名成功") : LsfUserBasicInfoBll.Ret(30003, "您已报名");
        }

        /// <summary>
        /// 视频发布者（uid）收到的报名；id 大于 0 时只看该视频
        /// </summary>
        public Dictionary<string, object> GetSignUpListByPage(ParaVideo item)
        {
            if (item == null || item.uid <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            int p, size;
            YbhUserBll.Paging(item.page, item.pagesize, out p, out size);
            // The inner joins on video and user leave out sign-ups whose video or user row no
            // longer exists. An id of 0 or less lists the sign-ups for all of the uploader's
            // videos.
            const string from = " from jdzj_videosignup s join jdzj_video v on v.cxljdzj_id=s.cxljdzj_vid join jdzj_user u on u.cxljdzj_id=s.cxljdzj_uid left join jdzj_userbasicinfo b on b.cxljdzj_uid=s.cxljdzj_uid"
                + " where s.cxljdzj_cuid=@uid and (@id<=0 or s.cxljdzj_vid=@id)";
            // The same anonymous object serves both the page query and the count. The count query
            // does not use skip and size.
            var args = new { item.uid, item.id, skip = (p - 1) * size, size };
            var list = SqlHelper.GetList<ybhVideoSignUp>("select s.*, coalesce(nullif(b.cxljdzj_name2,''), u.cxljdzj_uname) as cxljdzj_name, u.cxljdzj_mobile, v.cxljdzj_title" + from + " order by s.cxljdzj_id desc limit @skip,@size", args);
            return ListResult(list, list.Count == 0 ? 0 : SqlHelper.ScalarInt("select count(*)" + from, args));
        }

        /// <summary>
        /// 报名标记待选（state 1）或取消（state 0）
        /// </summary>
        public Dictionary<string, object> UpdateSignUpState(ybhVideoSignUp item)
        {
            // Only states 0 and 1 are accepted. Any other value, or an id of 0 or less, gives
            // 30001.
            if (item == null || item.id <= 0 || (item.state != 0 && item.state != 1))
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            return SqlHelper.Execute("update jdzj_videosignup set cxljdzj_state=@state where cxljdzj_id=@id", new { item.id, item.state }) > 0 ? LsfUserBasicInfoBll.Ret(10001, "ok") : LsfUserBasicInfoBll.Ret(30002, "未查到数据");
        }

        /// <summary>
        /// 观看记录：加密参数 {id, uid}，记录并播放量加一
        /// </summary>
        public Dictionary<string, object> AddView(ParaEncrypt item)
        {
            // The view is identified by the decrypted payload: both the video id and the viewer
            // uid come from it, not from the login.
            var p = Para(item);
            if (p == null || GetModel(p.id) == null)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // Two statements in one call record the view and add one to the play count.
            SqlHelper.Execute("insert into jdzj_videoview (cxljdzj_vid,cxljdzj_uid) values (@id,@uid); update jdzj_video set cxljdzj_view=cxljdzj_view+1 where cxljdzj_id=@id", new { p.id, p.uid });
            return LsfUserBasicInfoBll.Ret(10001, "ok");
        }

        /// <summary>
        /// 视频权限：加密参数 {id, uid, isQixuan}，只改自己的视频
        /// </summary>
        public Dictionary<string, object> SetShipin2IsQixuan(ParaEncrypt item)
        {
            var p = Para(item);
            // Both the video id and the owner uid must be positive. The update then matches only a
            // video that this uid uploaded.
            if (p == null || p.id <= 0 || p.uid <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            return SqlHelper.Execute("update jdzj_video set cxljdzj_isQixuan=@isQixuan where cxljdzj_id=@id and cxljdzj_uid=@uid", new { p.id, p.uid, p.isQixuan }) > 0
                ? LsfUserBasicInfoBll.Ret(10001, "修改成功") : LsfUserBasicInfoBll.Ret(30002, "未查到数据");
        }

        private static ParaVideo Para(ParaEncrypt item)
        {
            // A null item gives null. Otherwise the encrypted data is decrypted and parsed as JSON
            // into ParaVideo.
            return item == null ? null : AESOperator.DecryptJson<ParaVideo>(item.data);
        }
    }
}
