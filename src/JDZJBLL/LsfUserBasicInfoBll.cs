/*
 * Reads and writes a user's row in jdzj_userbasicinfo by named groups of columns. Short field
 * names such as name or quaId get the cxljdzj_ prefix to form column names. Public getters pass
 * their column lists to Get or Full, and updaters pass theirs to Update, which first creates the
 * row for an existing user and then sets only the listed columns. Completeness checks run SQL
 * conditions through Finished. Most methods wrap their results in the status/msg envelope built by
 * Ret, which other classes in the namespace also call.
 */
using System.Collections.Generic;
using System.Linq;
using JDZJDAL;
using JDZJModel;
using LsfComm;

namespace JDZJBLL
{
    /// <summary>
    /// 个人基本信息：必填信息、个人信息、求职意向、毕业季信息、个人主页、名字头像、坐标、喜好
    /// </summary>
    public class LsfUserBasicInfoBll
    {
        private const string MustCols = "name,sex,birthday,provinceJZ,cityJZ,quaId";
        private const string JobCols = "jobType1,jobType2,jobTypeWish1,jobTypeWish2";
        private const string AccountCols = "marryState,hight,country,mzId,provinceHK,cityHK,cerId,certificate,polId,graduationTime,qq,address,postcode";
        private const string SchoolCols = "gaoxiaoid,proId,banjiId,xuehaoId,graduationTime";
        /// <summary>
        /// Completeness conditions are raw SQL appended after an and in Finished; PersonalDone
        /// needs a non-empty name and birthday plus positive residence and quaId values.
        /// </summary>
        private const string PersonalDone = "cxljdzj_name<>'' and cxljdzj_birthday<>'' and cxljdzj_provinceJZ>0 and cxljdzj_cityJZ>0 and cxljdzj_quaId>0";
        /// <summary>
        /// School completeness needs positive gaoxiaoid and proId plus a non-empty banjiId,
        /// xuehaoId and graduationTime.
        /// </summary>
        private const string SchoolDone = "cxljdzj_gaoxiaoid>0 and cxljdzj_proId>0 and cxljdzj_banjiId<>'' and cxljdzj_xuehaoId<>'' and cxljdzj_graduationTime<>''";

        /// <summary>
        /// 返回信封 {status,msg[,key:value]}
        /// </summary>
        internal static Dictionary<string, object> Ret(int status, string msg, string key = null, object value = null)
        {
            // The envelope always holds status and msg; passing a key adds one more entry. Callers
            // here use 10001 for success and 3000x codes for failures.
            var d = new Dictionary<string, object> { { "status", status }, { "msg", msg } };
            if (key != null)
            {
                d.Add(key, value);
            }
            return d;
        }

        private static string Cols(string cols)
        {
            // For example "name,sex" becomes "cxljdzj_name,cxljdzj_sex"; spaces around commas
            // would be kept and break the column names.
            return string.Join(",", cols.Split(',').Select(c => "cxljdzj_" + c));
        }

        /// <summary>
        /// 按列取基本信息（cols 为上面的固定列名）
        /// </summary>
        private static lsfUserBasicInfo Get(int uid, string cols)
        {
            // cxljdzj_uid is always selected, so the model carries the uid even when cols leaves
            // it out; callers treat a null model as no data.
            return SqlHelper.GetModel<lsfUserBasicInfo>("select cxljdzj_uid," + Cols(cols) + " from jdzj_userbasicinfo where cxljdzj_uid=@uid limit 1", new { uid });
        }

        /// <summary>
        /// 全部基本信息，含注册手机号与高校名称
        /// </summary>
        private static lsfUserBasicInfo Full(int uid)
        {
            // The inner join on jdzj_user drops basic info that has no user row; the school name
            // is joined optionally and returned as gaoxiaoName.
            return SqlHelper.GetModel<lsfUserBasicInfo>("select b.*,u.cxljdzj_mobile,g.cxljdzj_name as cxljdzj_gaoxiaoName from jdzj_userbasicinfo b join jdzj_user u on u.cxljdzj_id=b.cxljdzj_uid left join jdzj_gaoxiao g on g.cxljdzj_id=b.cxljdzj_gaoxiaoid where b.cxljdzj_uid=@uid limit 1", new { uid });
        }

        /// <summary>
        /// 按列更新基本信息（用户尚无基本信息时先开通），返回影响行数
        /// </summary>
        private static int Update(string cols, lsfUserBasicInfo item)
        {
            // A null item or a non-positive uid updates nothing and returns 0, which callers
            // report as failure.
            if (item == null || item.uid <= 0)
            {
                return 0;
            }
            // Creates an empty row only when the user exists and has no row yet, so an unknown uid
            // still ends with 0 rows affected.
            SqlHelper.Execute("insert into jdzj_userbasicinfo (cxljdzj_uid) select cxljdzj_id from jdzj_user where cxljdzj_id=@uid and not exists (select 1 from jdzj_userbasicinfo where cxljdzj_uid=@uid)", new { item.uid });
            // For example cols "lng,lat" becomes set cxljdzj_lng=@lng,cxljdzj_lat=@lat, with the
            // values bound from the item's properties.
            return SqlHelper.Execute("update jdzj_userbasicinfo set " + string.Join(",", cols.Split(',').Select(c => "cxljdzj_" + c + "=@" + c)) + " where cxljdzj_uid=@uid", item);
        }

        private static bool Finished(int uid, string cond)
        {
            // cond is inserted into the SQL unchanged; the result is true when the user's row
            // meets every part of it.
            return SqlHelper.ScalarInt("select count(*) from jdzj_userbasicinfo where cxljdzj_uid=@uid and " + cond, new { uid }) > 0;
        }

        private static T Decrypt<T>(ParaEncrypt obj) where T : class
        {
            // Returns null for a missing object or empty data, so callers can reject with 30001
            // before reading any fields.
            return obj == null || string.IsNullOrEmpty(obj.data) ? null : AESOperator.DecryptJson<T>(obj.data);
        }

        /// <summary>
        /// 个人基本信息条数
        /// </summary>
        public int CheckPersonalAccountBasicInfo(int uid)
        {
            // Counts rows for the uid; 0 means the user has no basic info yet.
            return SqlHelper.ScalarInt("select count(*) from jdzj_userbasicinfo where cxljdzj_uid=@uid", new { uid });
        }

        /// <summary>
        /// 创建简历时检查的基本信息
        /// </summary>
        public lsfUserBasicInfo GetBasicInfoOfCreateResume(int uid)
        {
            return Get(uid, "name,birthday,cityJZ,cityHK,quaId");
        }

        /// <summary>
        /// 个人必填信息是否已完善
        /// </summary>
        public bool IsHasFinishedPersionalInfo(int uid)
        {
            return Finished(uid, PersonalDone);
        }

        /// <summary>
        /// 学校必填信息是否已完善
        /// </summary>
        public bool IsHasFinishedSchoolInfo(int uid)
        {
            return Finished(uid, SchoolDone);
        }

        /// <summary>
        /// 个人账号必填信息
        /// </summary>
        public lsfUserBasicInfo GetMustPersonalAccountBasicInfo2(int uid)
        {
            // Selects the required columns plus phone, graduationTime and the four job-intention
            // columns.
            return Get(uid, MustCols + ",phone,graduationTime," + JobCols);
        }

        /// <summary>
        /// 个人基本信息（全部）
        /// </summary>
        public lsfUserBasicInfo GetPersonalinformationBasicInfo2(int uid)
        {
            return Full(uid);
        }

        /// <summary>
        /// 个人账号信息（婚姻、身高、户口、证件、政治面貌、联系方式）
        /// </summary>
        public lsfUserBasicInfo GetPersonalAccountBasicInfo2(int uid)
        {
            return Get(uid, AccountCols);
        }

        /// <summary>
        /// 个人账号基本信息（必填与账号信息）
        /// </summary>
        public lsfUserBasicInfo GetPersonalAccountBasicInfo(int uid)
        {
            // Selects the required columns plus phone and the account columns, which include
            // graduationTime.
            return Get(uid, MustCols + ",phone," + AccountCols);
        }

        /// <summary>
        /// 求职意向
        /// </summary>
        public lsfUserBasicInfo JobSearchIntention(int uid)
        {
            return Get(uid, JobCols);
        }

        /// <summary>
        /// 用户中心基本信息
        /// </summary>
        public lsfUserBasicInfo GetUserCenterBasicInfo(int uid, int jaID)
        {
            return Full(uid);
        }

        /// <summary>
        /// The updaters below differ only in which column group they write; these three write the
        /// required columns plus graduationTime.
        /// </summary>
        public int UpdateMustPersonalAccountBasicInfo2(ParaUserBasicInfo item) { return Update(MustCols + ",graduationTime", item); }
        public int UpdateMustPersonalAccountBasicInfo3(ParaUserBasicInfo item) { return Update(MustCols + ",graduationTime", item); }
        public int UpdateMustPersonalAccountBasicInfo4(ParaUserBasicInfo item) { return Update(MustCols + ",graduationTime", item); }
        /// <summary>
        /// Writes the required columns, phone and the job-intention columns.
        /// </summary>
        public int UpdateMustPersonalAccountBasicInfo5(ParaUserBasicInfo item) { return Update(MustCols + ",phone," + JobCols, item); }
        public int UpdateMustPersonalAccountBasicInfo6(ParaUserBasicInfo item) { return Update(MustCols, item); }
        public int UpdatePersonalAccountBasicInfo2(ParaUserBasicInfo item) { return Update(AccountCols, item); }
        public int UpdatePersonalAccountBasicInfo3(ParaUserBasicInfo item) { return Update(AccountCols, item); }
        public int ByjUpdateBasicInfo(ParaUserBasicInfo item) { return Update(MustCols + "," + SchoolCols, item); }
        /// <summary>
        /// Writes name2 instead of name, along with the other required columns and the school
        /// columns.
        /// </summary>
        public int UpdateBasicInfo(ParaUserBasicInfo item) { return Update("name2,sex,birthday,provinceJZ,cityJZ,quaId," + SchoolCols, item); }

        /// <summary>
        /// 更新必填信息并新增一份简历
        /// </summary>
        public int UpdateAndAddResume(ParaUserBasicInfo item)
        {
            // No resume is created unless the update affected at least one row.
            if (Update(MustCols + ",phone," + JobCols, item) <= 0)
            {
                return 0;
            }
            // isdefault is 1 only when LsfResumeBll reports that the user has no resumes yet; the
            // new resume id is returned.
            return SqlHelper.Insert("insert into jdzj_resume (cxljdzj_uid,cxljdzj_refreshdate,cxljdzj_isdefault) values (@uid,now(),@isdefault)", new { item.uid, isdefault = new LsfResumeBll().GetCount(item.uid) == 0 ? 1 : 0 });
        }

        /// <summary>
        /// 高校用户的高校 id
        /// </summary>
        public int GetUserGaoxiaoID(int uid)
        {
            return SqlHelper.ScalarInt("select cxljdzj_gaoxiaoid from jdzj_userbasicinfo where cxljdzj_uid=@uid limit 1", new { uid });
        }

        /// <summary>
        /// 高校用户的高校名称
        /// </summary>
        public string GetUserGaoxiaoName(int uid)
        {
            // Uses the full join to get the school name; when there is no row the result is an
            // empty string.
            var u = Full(uid);
            return u == null ? "" : u.gaoxiaoName;
        }

        /// <summary>
        /// 毕业季用户基本信息
        /// </summary>
        public Dictionary<string, object> ByjGetBasicInfo(ParaUserBasicInfo item)
        {
            var u = item == null ? null : Full(item.uid);
            return u == null ? Ret(30001, "未查到数据") : Ret(10001, "ok", "data", u);
        }

        /// <summary>
        /// 个人必填信息是否已完善
        /// </summary>
        public Dictionary<string, object> IsHFPersionalInfo(ParaUserBasicInfo item)
        {
            if (item == null || item.uid <= 0)
            {
                return Ret(30001, "参数有误");
            }
            return Finished(item.uid, PersonalDone) ? Ret(10001, "必填信息已完善") : Ret(30002, "必填信息未完善");
        }

        /// <summary>
        /// 毕业季添加基本信息（必填与学校信息）
        /// </summary>
        public Dictionary<string, object> ByjAddBasicInfo(lsfUserBasicInfo item)
        {
            // A name is required, and the uid must exist in jdzj_user for Update to create the
            // row.
            if (item == null || item.uid <= 0 || string.IsNullOrEmpty(item.name))
            {
                return Ret(30001, "参数有误");
            }
            return Update(MustCols + "," + SchoolCols, item) > 0 ? Ret(10001, "保存成功") : Ret(30002, "保存失败");
        }

        /// <summary>
        /// 毕业季添加基本信息（加密）
        /// </summary>
        public Dictionary<string, object> ByjAddBasicInfoE(ParaEncrypt obj)
        {
            // A null obj or empty data becomes a null item, which ByjAddBasicInfo rejects with
            // 30001.
            return ByjAddBasicInfo(Decrypt<lsfUserBasicInfo>(obj));
        }

        /// <summary>
        /// 默认简历 id 与姓名、头像
        /// </summary>
        public Dictionary<string, object> GetResumeDefaultInfo(lsfUserResumeDefault item)
        {
            // The left join takes the user's non-deleted resumes, default first and then newest,
            // keeping one; rid is null when there is no such resume.
            var m = item == null ? null : SqlHelper.GetModel<lsfUserResumeDefault>("select b.cxljdzj_uid,b.cxljdzj_name,b.cxljdzj_photo,r.cxljdzj_id as cxljdzj_rid from jdzj_userbasicinfo b left join jdzj_resume r on r.cxljdzj_uid=b.cxljdzj_uid and r.cxljdzj_isdel=0 where b.cxljdzj_uid=@uid order by r.cxljdzj_isdefault desc,r.cxljdzj_id desc limit 1", new { item.uid });
            return m == null ? Ret(30001, "未查到数据") : Ret(10001, "ok", "data", m);
        }

        /// <summary>
        /// 个人主页：基本信息、粉丝数与关注数
        /// </summary>
        public Dictionary<string, object> GetByjHomeUserInfo(lsfUserBasicInfo item)
        {
            var u = item == null ? null : Full(item.uid);
            if (u == null)
            {
                return Ret(30001, "未查到数据");
            }
            var d = Ret(10001, "ok", "data", u);
            // fansCount counts rows where this user is the followed gzuid; guanzhuCount counts
            // rows this user created with gzType 0.
            d.Add("fansCount", SqlHelper.ScalarInt("select count(*) from jdzj_guanzhu where cxljdzj_gzuid=@uid", new { item.uid }));
            d.Add("guanzhuCount", SqlHelper.ScalarInt("select count(*) from jdzj_guanzhu where cxljdzj_uid=@uid and cxljdzj_gzType=0", new { item.uid }));
            return d;
        }

        /// <summary>
        /// 名字与头像是否已完善
        /// </summary>
        public Dictionary<string, object> IsHFNameAndTxInfo(ParaUserBasicInfo item)
        {
            if (item == null || item.uid <= 0)
            {
                return Ret(30001, "参数有误");
            }
            // Both name2 and photo must be non-empty; a user without a basic-info row counts as
            // not complete.
            return Finished(item.uid, "cxljdzj_name2<>'' and cxljdzj_photo<>''") ? Ret(10001, "已完善") : Ret(30002, "未完善");
        }

        /// <summary>
        /// 名字与头像
        /// </summary>
        public Dictionary<string, object> GetUserBasicNameAndTxInfo(lsfUserBasicInfo item)
        {
            var u = item == null ? null : Get(item.uid, "name2,photo");
            return u == null ? Ret(30001, "未查到数据") : Ret(10001, "ok", "data", u);
        }

        /// <summary>
        /// 修改名字与头像
        /// </summary>
        public Dictionary<string, object> UpdateUserBasicNameAndTxInfo(lsfUserBasicInfo item)
        {
            // Only name2 is checked; photo is written with whatever value the item carries.
            if (item == null || item.uid <= 0 || string.IsNullOrEmpty(item.name2))
            {
                return Ret(30001, "参数有误");
            }
            return Update("name2,photo", item) > 0 ? Ret(10001, "修改成功") : Ret(30002, "修改失败");
        }

        /// <summary>
        /// 更新坐标（经纬度）
        /// </summary>
        public Dictionary<string, object> UpdateUserZuobiao(lsfUserBasicInfo item)
        {
            // lng and lat are strings and both must be non-empty.
            if (item == null || item.uid <= 0 || string.IsNullOrEmpty(item.lng) || string.IsNullOrEmpty(item.lat))
            {
                return Ret(30001, "参数有误");
            }
            return Update("lng,lat", item) > 0 ? Ret(10001, "更新成功") : Ret(30002, "更新失败");
        }

        /// <summary>
        /// 喜好列表
        /// </summary>
        public Dictionary<string, object> GetLikesList()
        {
            var list = SqlHelper.GetList<lsfDictItem>("select * from jdzj_likes order by cxljdzj_id");
            return list.Count <= 0 ? Ret(30001, "未查到数据") : Ret(10001, "ok", "dataList", list);
        }

        /// <summary>
        /// 用户的喜好（data 解密后含 uid）
        /// </summary>
        public Dictionary<string, object> GetUserLikes(ParaEncrypt obj)
        {
            var item = Decrypt<lsfUserBasicInfo>(obj);
            if (item == null || item.uid <= 0)
            {
                return Ret(30001, "参数有误");
            }
            // likes holds comma-separated like ids and find_in_set tests each dictionary row
            // against it; for example likes "2,5" returns rows 2 and 5 in id order.
            var list = SqlHelper.GetList<lsfDictItem>("select l.* from jdzj_likes l join jdzj_userbasicinfo b on find_in_set(l.cxljdzj_id,b.cxljdzj_likes) where b.cxljdzj_uid=@uid order by l.cxljdzj_id", new { item.uid });
            return list.Count <= 0 ? Ret(30002, "未查到数据") : Ret(10001, "ok", "dataList", list);
        }

        /// <summary>
        /// 更新喜好（data 解密后含 uid、likes：逗号分隔的喜好 id）
        /// </summary>
        public Dictionary<string, object> UpdateUserLikes(ParaEncrypt obj)
        {
            var item = Decrypt<lsfUserBasicInfo>(obj);
            // An empty likes string passes and is written as is; only null is rejected.
            if (item == null || item.uid <= 0 || item.likes == null)
            {
                return Ret(30001, "参数有误");
            }
            return Update("likes", item) > 0 ? Ret(10001, "更新成功") : Ret(30002, "更新失败");
        }

        /// <summary>
        /// APP 注册后填写个人信息（data 解密后为 lsfUserBasicInfo）
        /// </summary>
        public Dictionary<string, object> RegisterFillBaseInfo(ParaEncrypt obj)
        {
            var item = Decrypt<lsfUserBasicInfo>(obj);
            if (item == null || item.uid <= 0)
            {
                return Ret(30001, "参数有误");
            }
            // sex must be 0 or 1 and xueli must be positive, alongside the other required fields.
            if (item.xueli <= 0 || string.IsNullOrEmpty(item.name) || item.sex < 0 || item.sex > 1 || string.IsNullOrEmpty(item.birthday) || item.provinceJZ <= 0 || item.cityJZ <= 0)
            {
                return Ret(30002, "请填写完整的必填信息");
            }
            // xueli is copied into quaId because quaId is the column actually stored through
            // MustCols.
            item.quaId = item.xueli;
            return Update(MustCols + ",cerName,profession,graduationTime", item) > 0 ? Ret(10001, "保存成功") : Ret(30003, "保存失败");
        }

        /// <summary>
        /// 当前登录用户的个人资料
        /// </summary>
        public Dictionary<string, object> GetUserInfoV2()
        {
            // The logged-in user comes from the token helper; with no token model the result is
            // 30002, the same as a missing row.
            var user = LsfAuthHelp.GenerateToken.GetTokenModel("");
            var u = user == null ? null : Full(user.id);
            return u == null ? Ret(30002, "未查到数据") : Ret(10001, "ok", "data", u);
        }

        /// <summary>
        /// 性别列表
        /// </summary>
        public Dictionary<string, object> GetHrsex()
        {
            // Returns 10001 with the list even when it is empty, unlike the likes list.
            return Ret(10001, "ok", "dataList", SqlHelper.GetList<lsfDictItem>("select * from jdzj_sex order by cxljdzj_id desc"));
        }

        /// <summary>
        /// 修改当前登录用户的个人资料（data 解密后为 lsfUserBasicInfo）
        /// </summary>
        public Dictionary<string, object> UpdateUserBasicInfo(ParaEncrypt obj)
        {
            var user = LsfAuthHelp.GenerateToken.GetTokenModel("");
            if (user == null)
            {
                return Ret(30001, "未登录或登录已超时，请重新登录");
            }
            var item = Decrypt<lsfUserBasicInfo>(obj);
            if (item == null)
            {
                return Ret(30002, "参数有误");
            }
            // The payload's uid is replaced by the logged-in id, so only the caller's own row can
            // be updated.
            item.uid = user.id;
            return Update("name,sex,birthday,provinceJZ,cityJZ,cerName,profession,studyTime,graduationTime,country", item) > 0 ? Ret(10001, "修改成功") : Ret(30003, "修改失败");
        }

        /// <summary>
        /// 当前登录用户的个人资料（V1 字段）
        /// </summary>
        public Dictionary<string, object> GetUserBasicInfo()
        {
            var user = LsfAuthHelp.GenerateToken.GetTokenModel("");
            if (user == null)
            {
                return Ret(30001, "未登录或登录已超时，请重新登录");
            }
            // Reads the same columns that UpdateUserBasicInfo writes, so the two lists should
            // change together.
            var u = Get(user.id, "name,sex,birthday,provinceJZ,cityJZ,cerName,profession,studyTime,graduationTime,country");
            return u == null ? Ret(30002, "未查到数据") : Ret(10001, "ok", "data", u);
        }
    }
}
