/*
 * Runs the live-stream feature over jdzj_zhibo, whose state moves from 0 (preview) to 1 (live) to
 * 2 (ended), or to 3 when the content-check callback closes a live stream. Client methods decrypt
 * their arguments through Para into a ParaZhibo and reply through Data or LsfUserBasicInfoBll.Ret
 * codes: 10001 ok, 30001 bad parameters, 30002 nothing found. Preview and stream edits are limited
 * to the uid from LsfUserVipBll.LoginUid. Reads share the Cols and From fragments, paged through
 * Page or fetched as single rows through GetModel. The two HTTP callbacks read the raw JSON body
 * and find rows by the stream name that BeginZhiboByYugao assigns, so a stream must be begun
 * before a callback can match it.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using JALLARAModel;
using JDZJDAL;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ZenlerixComm;

namespace JDZJBLL
{
    /// <summary>
    /// 直播：签名、预告、开始与结束、列表与详情、直播中职位、机器人、关注状态、认证、菜单、推流与鉴黄回调
    /// </summary>
    public class ZenlerixZhiboBll
    {
        /// <summary>
        /// 签名有效期（秒）
        /// </summary>
        private const int SigExpire = 604800;

        /// <summary>
        /// Every read selects these columns. The display name prefers a non-empty cxljdzj_name2
        /// over the account name. Duration is the seconds from start to end, or from start to now
        /// while no end time is set. With no start time the difference is NULL, and Fill leaves the
        /// member at its default.
        /// </summary>
        private const string Cols = "select z.*, coalesce(nullif(b.cxljdzj_name2,''), u.cxljdzj_uname) as cxljdzj_name, b.cxljdzj_photo"
            + ", timestampdiff(second, z.cxljdzj_starttime, coalesce(z.cxljdzj_endtime, now())) as cxljdzj_duration";

        /// <summary>
        /// The left joins keep a stream row even when its user or basic-info row is missing. Every
        /// where clause and order in this class refers to the alias z.
        /// </summary>
        private const string From = " from jdzj_zhibo z left join jdzj_user u on u.cxljdzj_id=z.cxljdzj_uid left join jdzj_userbasicinfo b on b.cxljdzj_uid=z.cxljdzj_uid";

        /// <summary>
        /// Folds 'nothing found' into one rule: a null value or a count of 0 or less gives 30002.
        /// Single-row callers pass count 1, so for them only null decides. List callers pass the
        /// real count, and only dataList replies carry it.
        /// </summary>
        private static Dictionary<string, object> Data(string key, object value, int count)
        {
            if (value == null || count <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30002, "未查到数据");
            }
            var r = LsfUserBasicInfoBll.Ret(10001, "ok");
            r[key] = value;
            if (key == "dataList")
            {
                r["count"] = count;
            }
            return r;
        }

        private static ParaZhibo Para(ParaEncrypt item)
        {
            // A null envelope gives null, and every caller treats a null result as bad or missing
            // parameters.
            return item == null ? null : AESOperator.DecryptJson<ParaZhibo>(item.data);
        }

        private static zenlerixZhibo GetModel(int id)
        {
            // Ids of 0 or less return null without a query. jobCount counts the owner's jobs with
            // state 1. An empty jobids counts all of them; otherwise find_in_set keeps only the
            // ids in the comma string, so '12,15' counts at most two.
            return id <= 0 ? null : SqlHelper.GetModel<zenlerixZhibo>(Cols + ", (select count(*) from jdzj_releasejob j where j.cxljdzj_uid=z.cxljdzj_uid and j.cxljdzj_state=1 and (z.cxljdzj_jobids='' or find_in_set(j.cxljdzj_id, z.cxljdzj_jobids))) as cxljdzj_jobCount"
                + From + " where z.cxljdzj_id=@id", new { id });
        }

        /// <summary>
        /// 直播分页：where 以 " where" 开头
        /// </summary>
        private static Dictionary<string, object> Page(string where, string order, ParaZhibo p, Dictionary<string, object> dict)
        {
            int page, size;
            // YbhUserBll.Paging turns the requested page and pagesize into the values used here.
            YbhUserBll.Paging(p.page, p.pagesize, out page, out size);
            // The offset is the number of rows before the page: page 3 with size 10 skips 20 rows.
            dict["skip"] = (page - 1) * size;
            dict["size"] = size;
            // where and order are joined in as SQL text, so only fixed fragments from this class
            // go in. Values travel through dict, which must already hold every @ name the where
            // clause uses.
            var list = SqlHelper.GetList<zenlerixZhibo>(Cols + From + where + " order by " + order + " limit @skip,@size", dict);
            // The count query runs only when the page has rows. An empty page, including one past
            // the end, returns 30002 at once.
            return Data("dataList", list, list.Count == 0 ? 0 : SqlHelper.ScalarInt("select count(*)" + From + where, dict));
        }

        /// <summary>
        /// 管理员的签名（服务端调用直播/IM 接口用）
        /// </summary>
        public Dictionary<string, object> GetSign()
        {
            // The administrator identifier comes from configuration, not from the request.
            return SigResult(ConfigurationManager.AppSettings["ZhiboAdmin"]);
        }

        /// <summary>
        /// 用户登录直播所需 userSig：加密参数 {uid}
        /// </summary>
        public Dictionary<string, object> GetUserSig(ParaEncrypt item)
        {
            var p = Para(item);
            if (p == null || p.uid <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // A signature is issued only for a uid that exists in jdzj_user.
            if (SqlHelper.ScalarInt("select count(*) from jdzj_user where cxljdzj_id=@uid", new { p.uid }) <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30002, "未查到数据");
            }
            return SigResult(p.uid.ToString());
        }

        private static Dictionary<string, object> SigResult(string identifier)
        {
            var r = LsfUserBasicInfoBll.Ret(10001, "ok");
            // long.Parse throws if the app id setting is missing or not numeric. UserSig parses
            // the same setting again.
            r["sdkAppId"] = long.Parse(ConfigurationManager.AppSettings["ZhiboSdkAppId"]);
            r["identifier"] = identifier;
            r["userSig"] = UserSig(identifier);
            return r;
        }

        /// <summary>
        /// 签名：字段的 HMAC-SHA256 与字段一起成 JSON，zlib 压缩后 Base64（+ / = 换成 * - _）
        /// </summary>
        private static string UserSig(string identifier)
        {
            long appId = long.Parse(ConfigurationManager.AppSettings["ZhiboSdkAppId"]);
            long time = DateTimeOffset.Now.ToUnixTimeSeconds();
            // The signed text is four key:value lines in this exact order, each ending in a
            // newline. The same identifier, app id, time and expiry are repeated in the JSON
            // below. SigExpire is 604800 seconds, seven days.
            var text = "TLS.identifier:" + identifier + "\nTLS.sdkappid:" + appId + "\nTLS.time:" + time + "\nTLS.expire:" + SigExpire + "\n";
            string sig;
            // The HMAC key is the UTF-8 bytes of the configured secret. The digest is
            // Base64-encoded before it goes into the JSON.
            using (var hmac = new HMACSHA256(Encoding.UTF8.GetBytes(ConfigurationManager.AppSettings["ZhiboSecretKey"])))
            {
                sig = Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(text)));
            }
            var json = JsonConvert.SerializeObject(new Dictionary<string, object>
            {
                { "TLS.ver", "2.0" }, { "TLS.identifier", identifier }, { "TLS.sdkappid", appId }, { "TLS.expire", SigExpire }, { "TLS.time", time }, { "TLS.sig", sig }
            });
            var data = Encoding.UTF8.GetBytes(json);
            using (var ms = new MemoryStream())
            {
                // 0x78 0x9C is the zlib header. It is written by hand because DeflateStream emits
                // raw deflate with no header or checksum.
                ms.WriteByte(0x78);
                ms.WriteByte(0x9C);
                // leaveOpen true keeps ms usable after ds is disposed. Disposing ds flushes the
                // last compressed block before the checksum is appended, which gives the order
                // header, deflate data, trailer.
                using (var ds = new DeflateStream(ms, CompressionMode.Compress, true))
                {
                    ds.Write(data, 0, data.Length);
                }
                // Adler-32 over the uncompressed bytes, modulo 65521. For the single byte 'a'
                // (97), a becomes 98 and b becomes 98, giving 0x00620062.
                uint a = 1, b = 0;
                foreach (var x in data)
                {
                    a = (a + x) % 65521;
                    b = (b + a) % 65521;
                }
                uint adler = (b << 16) | a;
                // The trailer stores the checksum big-endian, most significant byte first.
                ms.Write(new[] { (byte)(adler >> 24), (byte)(adler >> 16), (byte)(adler >> 8), (byte)adler }, 0, 4);
                // Base64 characters are swapped: '+' becomes '*', '/' becomes '-' and '=' becomes
                // '_'.
                return Convert.ToBase64String(ms.ToArray()).Replace('+', '*').Replace('/', '-').Replace('=', '_');
            }
        }

        /// <summary>
        /// 新增直播预告：加密参数 {title, pic, begintime, jobids}，msg 为预告 id
        /// </summary>
        public Dictionary<string, object> AddZhibo(ParaEncrypt item)
        {
            var p = Para(item);
            DateTime begin;
            // A title and a parseable begin time are required. A missing pic or jobids is stored
            // as an empty string, and an empty jobids means all of the owner's active jobs.
            if (p == null || string.IsNullOrEmpty(p.title) || !DateTime.TryParse(p.begintime, out begin))
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            int id = SqlHelper.Insert("insert into jdzj_zhibo (cxljdzj_uid,cxljdzj_title,cxljdzj_pic,cxljdzj_begintime,cxljdzj_jobids) values (@uid,@title,@pic,@begin,@jobids)",
                new { uid = LsfUserVipBll.LoginUid(), p.title, pic = p.pic ?? "", begin, jobids = p.jobids ?? "" });
            // The new id is returned as the msg string, not in a data field.
            return LsfUserBasicInfoBll.Ret(10001, id.ToString());
        }

        /// <summary>
        /// 当前用户最近的直播预告（今天及以后）
        /// </summary>
        public Dictionary<string, object> GetTodayZhiboYugao(ParaEncrypt item)
        {
            // curdate() is midnight today, so a preview set for earlier today still qualifies.
            // Among the user's state 0 rows, the one with the earliest begin time wins.
            var m = SqlHelper.GetModel<zenlerixZhibo>(Cols + From + " where z.cxljdzj_uid=@uid and z.cxljdzj_state=0 and z.cxljdzj_begintime>=curdate() order by z.cxljdzj_begintime limit 1", new { uid = LsfUserVipBll.LoginUid() });
            // Count 1 makes the reply depend only on whether a row was found.
            return Data("data", m, 1);
        }

        /// <summary>
        /// 由预告开始直播：加密参数 {id}，只可开始自己的预告；返回流名
        /// </summary>
        public Dictionary<string, object> BeginZhiboByYugao(ParaEncrypt item)
        {
            var p = Para(item);
            int id = p == null ? 0 : p.id;
            // The owner and state 0 conditions make the update match nothing for someone else's
            // preview or one already started, and the reply is then 30002. The stream name is
            // 'zb_' plus the row id, such as zb_42, and the push callbacks match on it.
            if (SqlHelper.Execute("update jdzj_zhibo set cxljdzj_state=1, cxljdzj_starttime=now(), cxljdzj_streamName=concat('zb_', cxljdzj_id) where cxljdzj_id=@id and cxljdzj_uid=@uid and cxljdzj_state=0",
                new { id, uid = LsfUserVipBll.LoginUid() }) <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30002, "未查到可开始的直播预告");
            }
            // Re-reads the row so the reply carries the new state, start time and stream name.
            return Data("data", GetModel(id), 1);
        }

        /// <summary>
        /// 结束自己的直播：加密参数 {id}
        /// </summary>
        public Dictionary<string, object> EndZhibo(ParaEncrypt item)
        {
            var p = Para(item);
            // Ends only the owner's live (state 1) stream. Missing parameters send id 0 into the
            // update.
            return SqlHelper.Execute("update jdzj_zhibo set cxljdzj_state=2, cxljdzj_endtime=now() where cxljdzj_id=@id and cxljdzj_uid=@uid and cxljdzj_state=1", new { id = p == null ? 0 : p.id, uid = LsfUserVipBll.LoginUid() }) > 0
                ? LsfUserBasicInfoBll.Ret(10001, "直播已结束") : LsfUserBasicInfoBll.Ret(30002, "未查到直播中的直播");
        }

        /// <summary>
        /// 直播列表：加密参数 {uid, state, page, pagesize}，uid 不大于 0 时不限用户，state 小于 0（如 -1）时不限状态
        /// </summary>
        public Dictionary<string, object> GetZhiboListByPage(ParaEncrypt item)
        {
            var p = Para(item);
            if (p == null)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // The switches work in SQL: @uid<=0 drops the user filter and @state<0 drops the state
            // filter. State 3 rows are excluded whatever is asked, so a request for state 3
            // returns nothing.
            return Page(" where (@uid<=0 or z.cxljdzj_uid=@uid) and (@state<0 or z.cxljdzj_state=@state) and z.cxljdzj_state<3", "z.cxljdzj_id desc", p, new Dictionary<string, object> { { "uid", p.uid }, { "state", p.state } });
        }

        /// <summary>
        /// 首页直播：直播中在前，再按开始时间排的预告
        /// </summary>
        public Dictionary<string, object> GetZhiboListOfZhuye(ParaEncrypt item)
        {
            // Missing parameters fall back to a default ParaZhibo, so paging still gets values.
            var p = Para(item) ?? new ParaZhibo();
            // Lists only previews and live streams. state desc puts live (1) before preview (0),
            // and each group is ordered by begin time, earliest first.
            return Page(" where z.cxljdzj_state in (0,1)", "z.cxljdzj_state desc, z.cxljdzj_begintime", p, new Dictionary<string, object>());
        }

        /// <summary>
        /// 直播认证申请：加密参数 {uid, name, idcard, pic}，已通过的不再受理
        /// </summary>
        public Dictionary<string, object> ZhiboRz(ParaEncrypt item)
        {
            var p = Para(item);
            if (p == null || p.uid <= 0 || string.IsNullOrEmpty(p.name) || string.IsNullOrEmpty(p.idcard))
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            if (SqlHelper.ScalarInt("select count(*) from jdzj_user where cxljdzj_id=@uid", new { p.uid }) <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30002, "未查到数据");
            }
            // On a duplicate key, every column keeps its old value when cxljdzj_state is 1, so an
            // approved application stays as it was. Otherwise the new name, idcard and pic replace
            // the old ones and addtime resets to now; pic is stored empty when absent.
            int n = SqlHelper.Execute("insert into jdzj_zhiborz (cxljdzj_uid,cxljdzj_name,cxljdzj_idcard,cxljdzj_pic) values (@uid,@name,@idcard,@pic)"
                + " on duplicate key update cxljdzj_name=if(cxljdzj_state=1,cxljdzj_name,values(cxljdzj_name)), cxljdzj_idcard=if(cxljdzj_state=1,cxljdzj_idcard,values(cxljdzj_idcard)), cxljdzj_pic=if(cxljdzj_state=1,cxljdzj_pic,values(cxljdzj_pic)), cxljdzj_addtime=if(cxljdzj_state=1,cxljdzj_addtime,now())",
                new { p.uid, p.name, p.idcard, pic = p.pic ?? "" });
            return n > 0 ? LsfUserBasicInfoBll.Ret(10001, "提交成功，请等待审核") : LsfUserBasicInfoBll.Ret(30003, "已通过认证");
        }

        /// <summary>
        /// 直播详情：加密参数 {id}，并计一次观看
        /// </summary>
        public Dictionary<string, object> GetZhiboInfo(ParaEncrypt item)
        {
            var p = Para(item);
            if (p == null || p.id <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // Views count only while the stream is live. The increment runs before the read, so
            // the returned viewCount includes this request. The details come back whatever the
            // state is.
            SqlHelper.Execute("update jdzj_zhibo set cxljdzj_viewCount=cxljdzj_viewCount+1 where cxljdzj_id=@id and cxljdzj_state=1", new { p.id });
            return Data("data", GetModel(p.id), 1);
        }

        /// <summary>
        /// 已结束的直播信息（时长、观看数）
        /// </summary>
        public Dictionary<string, object> GetEndZhiboInfo(ParaEncrypt item)
        {
            var p = Para(item);
            var m = p == null ? null : GetModel(p.id);
            // States below 2 are hidden, so only ended (2) or closed (3) streams come back. An
            // unknown id also gives 30002.
            return Data("data", m == null || m.state < 2 ? null : m, 1);
        }

        /// <summary>
        /// 直播中展示的职位：主播企业在招的职位，预告指定了 jobids 时只含这些
        /// </summary>
        public Dictionary<string, object> GetZhiboJobListByPage(ParaEncrypt item)
        {
            var p = Para(item);
            // An unknown or missing stream id answers 30001 here, not 30002.
            var z = p == null ? null : GetModel(p.id);
            if (z == null)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            int page, size;
            YbhUserBll.Paging(p.page, p.pagesize, out page, out size);
            // Uses the same filter as the jobCount subquery in GetModel, so this total agrees with
            // the count shown on the stream.
            const string from = " from jdzj_releasejob where cxljdzj_uid=@uid and cxljdzj_state=1 and (@jobids='' or find_in_set(cxljdzj_id, @jobids))";
            // One argument object feeds both queries; the count query does not refer to skip or
            // size.
            var args = new { z.uid, z.jobids, skip = (page - 1) * size, size };
            var list = SqlHelper.GetList<zenlerixZhiboJob>("select *" + from + " order by cxljdzj_id desc limit @skip,@size", args);
            return Data("dataList", list, list.Count == 0 ? 0 : SqlHelper.ScalarInt("select count(*)" + from, args));
        }

        /// <summary>
        /// 当前用户的直播预告列表
        /// </summary>
        public Dictionary<string, object> GetZhiboYugaoListByPage(ParaEncrypt item)
        {
            var p = Para(item) ?? new ParaZhibo();
            // Lists only the current user's previews, soonest first.
            return Page(" where z.cxljdzj_uid=@uid and z.cxljdzj_state=0", "z.cxljdzj_begintime", p, new Dictionary<string, object> { { "uid", LsfUserVipBll.LoginUid() } });
        }

        /// <summary>
        /// Returns a preview by id only while it is still in state 0. Started, ended or unknown
        /// rows give 30002.
        /// </summary>
        public Dictionary<string, object> GetZhiboYugaoInfo(ParaEncrypt item)
        {
            var p = Para(item);
            var m = p == null ? null : GetModel(p.id);
            return Data("data", m == null || m.state != 0 ? null : m, 1);
        }

        /// <summary>
        /// 编辑自己未开始的预告：加密参数 {id, title, pic, begintime, jobids}
        /// </summary>
        public Dictionary<string, object> EditZhiboYugao(ParaEncrypt item)
        {
            var p = Para(item);
            DateTime begin;
            if (p == null || p.id <= 0 || string.IsNullOrEmpty(p.title) || !DateTime.TryParse(p.begintime, out begin))
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // Changes only the owner's state 0 rows. A missing pic or jobids is written as an
            // empty string, so leaving out jobids widens the stream to all active jobs.
            return SqlHelper.Execute("update jdzj_zhibo set cxljdzj_title=@title, cxljdzj_pic=@pic, cxljdzj_begintime=@begin, cxljdzj_jobids=@jobids where cxljdzj_id=@id and cxljdzj_uid=@uid and cxljdzj_state=0",
                new { p.id, uid = LsfUserVipBll.LoginUid(), p.title, pic = p.pic ?? "", begin, jobids = p.jobids ?? "" }) > 0 ? LsfUserBasicInfoBll.Ret(10001, "修改成功") : LsfUserBasicInfoBll.Ret(30002, "未查到数据");
        }

        /// <summary>
        /// Deletes a row only while it is the caller's own unstarted preview; started or ended
        /// streams stay.
        /// </summary>
        public Dictionary<string, object> DelZhiboYugao(ParaEncrypt item)
        {
            var p = Para(item);
            return SqlHelper.Execute("delete from jdzj_zhibo where cxljdzj_id=@id and cxljdzj_uid=@uid and cxljdzj_state=0", new { id = p == null ? 0 : p.id, uid = LsfUserVipBll.LoginUid() }) > 0
                ? LsfUserBasicInfoBll.Ret(10001, "删除成功") : LsfUserBasicInfoBll.Ret(30002, "未查到数据");
        }

        /// <summary>
        /// 直播间机器人（虚拟观众）
        /// </summary>
        public Dictionary<string, object> GetZhiboJqrList(ParaEncrypt item)
        {
            // The list is not filtered by stream or user, and an empty table gives 30002.
            var list = SqlHelper.GetList<zenlerixZhiboJqr>("select * from jdzj_zhibojqr order by cxljdzj_id");
            return Data("dataList", list, list.Count);
        }

        /// <summary>
        /// 关注状态：加密参数 {uids}（逗号分隔），isFollow 为当前用户是否已关注
        /// </summary>
        public Dictionary<string, object> GetZhiboGuanzhuStateList(ParaEncrypt item)
        {
            var p = Para(item);
            // Parses the comma list: trims each item, drops values that convert to 0 or less,
            // removes duplicates and keeps at most 200. ' 5,3,5,-2' becomes [5,3].
            var uids = p == null || p.uids == null ? new int[0] : p.uids.Split(',').Select(s => dataConversion.FormateInt(s.Trim(), 0)).Where(i => i > 0).Distinct().Take(200).ToArray();
            if (uids.Length == 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // isFollow counts the jdzj_guanzhu rows where the login uid follows that user. The ids
            // go back as one comma string for find_in_set. With no order by, the result order is
            // not tied to the order of the request.
            var list = SqlHelper.GetList<ybhUser>(YbhUserBll.UserCols + ", (select count(*) from jdzj_guanzhu g where g.cxljdzj_uid=@me and g.cxljdzj_gzuid=u.cxljdzj_id) as cxljdzj_isFollow"
                + YbhUserBll.UserFrom + " where find_in_set(u.cxljdzj_id, @uids)", new { me = LsfUserVipBll.LoginUid(), uids = string.Join(",", uids) });
            return Data("dataList", list, list.Count);
        }

        public Dictionary<string, object> GetZhiboMenuList(ParaEncrypt item)
        {
            // Orders by cxljdzj_sort, with the id breaking ties.
            var list = SqlHelper.GetList<zenlerixZhiboMenu>("select * from jdzj_zhibomenu order by cxljdzj_sort, cxljdzj_id");
            return Data("dataList", list, list.Count);
        }

        /// <summary>
        /// 推流回调：event_type 1 推流开始（直播中），0 断流（已结束）；按 stream_id 找直播
        /// </summary>
        public Dictionary<string, object> BackTuiliu()
        {
            var body = Body();
            var stream = body == null ? null : (string)body["stream_id"];
            // A missing event_type casts to null, and the check below rejects it with code 1.
            var type = body == null ? null : (int?)body["event_type"];
            if (string.IsNullOrEmpty(stream) || (type != 0 && type != 1))
            {
                return Back(1, "参数有误");
            }
            // A push start sets state 1 on a preview or live row but keeps any existing start
            // time, so repeated start events do not reset the duration. A disconnect ends only a
            // live row.
            int n = type == 1
                ? SqlHelper.Execute("update jdzj_zhibo set cxljdzj_state=1, cxljdzj_starttime=coalesce(cxljdzj_starttime, now()) where cxljdzj_streamName=@stream and cxljdzj_state in (0,1)", new { stream })
                : SqlHelper.Execute("update jdzj_zhibo set cxljdzj_state=2, cxljdzj_endtime=now() where cxljdzj_streamName=@stream and cxljdzj_state=1", new { stream });
            // Code 2 means no stream with that name was in a state this event could change, for
            // example a disconnect after a content-check close.
            return n > 0 ? Back(0, "ok") : Back(2, "未查到直播");
        }

        /// <summary>
        /// 鉴黄回调：有违规类型（type 非空）的截图关闭直播（state 3）并记下截图
        /// </summary>
        public Dictionary<string, object> BackJianhuang()
        {
            var body = Body();
            // Takes the stream id from streamId or stream_id, and prefers streamId.
            var stream = body == null ? null : (string)(body["streamId"] ?? body["stream_id"]);
            if (string.IsNullOrEmpty(stream))
            {
                return Back(1, "参数有误");
            }
            // A type that is absent, not an array, or empty means nothing was flagged. The
            // callback is then acknowledged with code 0 and the stream is left alone.
            var types = body["type"] as JArray;
            if (types == null || types.Count == 0)
            {
                return Back(0, "ok");
            }
            // Closes only a live stream, storing the end time and the img value, which is empty
            // when missing.
            int n = SqlHelper.Execute("update jdzj_zhibo set cxljdzj_state=3, cxljdzj_endtime=now(), cxljdzj_jhimg=@img where cxljdzj_streamName=@stream and cxljdzj_state=1", new { stream, img = (string)body["img"] ?? "" });
            return n > 0 ? Back(0, "ok") : Back(2, "未查到直播");
        }

        /// <summary>
        /// 回调应答：code 0 为已处理
        /// </summary>
        private static Dictionary<string, object> Back(int code, string msg)
        {
            // Callback replies also carry the usual status: code 0 maps to 10001, and any other
            // code maps to 30001.
            var r = LsfUserBasicInfoBll.Ret(code == 0 ? 10001 : 30001, msg);
            r["code"] = code;
            return r;
        }

        private static JObject Body()
        {
            var input = HttpContext.Current.Request.InputStream;
            // Rewinding lets the whole body be read even if the stream was read earlier in the
            // request.
            input.Position = 0;
            var text = new StreamReader(input).ReadToEnd();
            try
            {
                // Malformed JSON becomes null, which both callbacks answer with code 1.
                return JObject.Parse(text);
            }
            catch (JsonReaderException)
            {
                return null;
            }
        }
    }
}
