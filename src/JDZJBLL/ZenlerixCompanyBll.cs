/*
 * Reads and updates company profiles in jdzj_company, where cxljdzj_uid ties a profile to its
 * owning user. Lookups go through Find, which prefers uid over id. Listings go through Page, which
 * filters by keyword, trade and area plus an optional extra condition. Updates go through Edit,
 * which requires a uid and one mandatory field, and then Save, which builds an UPDATE that
 * overwrites only supplied values. Several entry points first decrypt an AES JSON payload into the
 * same model. A profile row must exist before an update can succeed; AddCompanyAccountBasicInfo
 * and AddOrEditInfo create it.
 */
using System.Collections.Generic;
using System.Linq;
using JALLARAModel;
using JDZJDAL;
using ZenlerixComm;

namespace JDZJBLL
{
    /// <summary>
    /// 企业
    /// </summary>
    public class ZenlerixCompanyBll
    {
        /// <summary>
        /// 企业账号开通信息条数
        /// </summary>
        public int CheckCompanyAccountBasicInfo(int uid)
        {
            // Counts profile rows for the user; a result above 0 means the company account is
            // opened.
            return SqlHelper.ScalarInt("select count(*) from jdzj_company where cxljdzj_uid=@uid", new { uid });
        }

        /// <summary>
        /// 开通企业账号（企业信息行），返回新 id
        /// </summary>
        public int AddCompanyAccountBasicInfo(int uid)
        {
            // Creates the profile by copying the user's id and mobile from jdzj_user. When no user
            // has that id, the select is empty and no row is inserted.
            return SqlHelper.Insert("insert into jdzj_company (cxljdzj_uid,cxljdzj_phone) select cxljdzj_id,cxljdzj_mobile from jdzj_user where cxljdzj_id=@uid", new { uid });
        }

        /// <summary>
        /// 用户的企业信息，未开通时为空对象
        /// </summary>
        public zenlerixCompany GetCompany(int uid)
        {
            // A user without a profile gets a new zenlerixCompany with default values instead of
            // null.
            return SqlHelper.GetModel<zenlerixCompany>("select * from jdzj_company where cxljdzj_uid=@uid", new { uid }) ?? new zenlerixCompany();
        }

        /// <summary>
        /// 企业基本信息的文字列与编号列
        /// </summary>
        internal static readonly string[] InfoTexts = { "name", "lxr", "phone", "email", "address", "intro", "logo" };
        /// <summary>
        /// Names are given without the cxljdzj_ prefix, and each must also be a property of the
        /// object passed to Save so it binds as a parameter. The columns listed here count as unset
        /// when not positive.
        /// </summary>
        internal static readonly string[] InfoInts = { "tradeid", "porpertyid", "sizeid", "areaid" };

        private static Result Res(int status, string msg)
        {
            return new Result { status = status, msg = msg };
        }

        /// <summary>
        /// 修改企业信息：文字列为空、编号列不大于 0 时保留原值；where 为条件，返回影响行数
        /// </summary>
        internal static int Save(string where, object item, string[] texts, string[] ints)
        {
            // For text fields, a null parameter keeps the stored column through ifnull, while an
            // empty string is written. For numeric fields, only a value above 0 replaces the
            // column. For example, tradeid 0 with name "abc" updates only the name.
            var sets = texts.Select(f => "cxljdzj_" + f + "=ifnull(@" + f + ",cxljdzj_" + f + ")").Concat(ints.Select(f => "cxljdzj_" + f + "=if(@" + f + ">0,@" + f + ",cxljdzj_" + f + ")"));
            // The where text is spliced in as given and must use a property of item, such as @uid
            // or @id. Returns affected rows.
            return SqlHelper.Execute("update jdzj_company set " + string.Join(",", sets) + " where " + where, item);
        }

        private static zenlerixCompany Find(zenlerixCompany item)
        {
            // Needs a positive uid or id and returns null otherwise. It also returns null when no
            // row matches.
            if (item == null || (item.uid <= 0 && item.id <= 0))
            {
                return null;
            }
            // uid wins when both are set, so uid 5 with id 9 is looked up by uid 5 only.
            return SqlHelper.GetModel<zenlerixCompany>("select * from jdzj_company where " + (item.uid > 0 ? "cxljdzj_uid=@uid" : "cxljdzj_id=@id") + " limit 1", new { item.uid, item.id });
        }

        private static Result Edit(zenlerixCompany item, bool need, string[] texts, string[] ints)
        {
            // need carries the caller's check of its mandatory field. Failing that check, or
            // lacking a uid, gives 30001 before any write.
            if (item == null || item.uid <= 0 || !need)
            {
                return Res(30001, "参数有误");
            }
            // 0 affected rows, as when the user has no profile row, is reported as 30002.
            return Save("cxljdzj_uid=@uid", item, texts, ints) > 0 ? Res(10001, "ok") : Res(30002, "未查到数据");
        }

        /// <summary>
        /// 企业分页列表：where 为附加条件（以 " and" 开头）
        /// </summary>
        private static CompanyResult Page(string where, zenlerixCompany item)
        {
            // A null item lists with defaults: page and size from YbhUserBll.Paging, an empty
            // keyword, and trade and area 0.
            item = item ?? new zenlerixCompany();
            int p, size;
            YbhUserBll.Paging(item.page, item.pagesize, out p, out size);
            // The keyword is wrapped in %, so it matches anywhere in the name, and an empty
            // keyword matches every name.
            var args = new { kw = "%" + (item.keyword ?? "") + "%", item.tradeid, item.areaid, skip = (p - 1) * size, size };
            // Profiles with an empty name are excluded in every listing. tradeid or areaid 0 means
            // no filter, and the caller's extra condition is appended after the last condition.
            var from = " from jdzj_company where cxljdzj_name<>'' and cxljdzj_name like @kw and (@tradeid=0 or cxljdzj_tradeid=@tradeid) and (@areaid=0 or cxljdzj_areaid=@areaid)" + where;
            var list = SqlHelper.GetList<zenlerixCompany>("select *" + from + " order by cxljdzj_id desc limit @skip,@size", args);
            if (list.Count == 0)
            {
                return new CompanyResult { status = 30002, msg = "返回数据为空" };
            }
            // The total is counted only when the page has rows, using the same filter text and
            // arguments.
            return new CompanyResult { status = 10001, msg = "ok", dataList = list, count = SqlHelper.ScalarInt("select count(*)" + from, args) };
        }

        /// <summary>
        /// 企业基本信息
        /// </summary>
        public CompanyResult GetSelect(zenlerixCompany item)
        {
            // Input is checked before Find, so a missing key gives 30001 rather than 30002.
            if (item == null || (item.uid <= 0 && item.id <= 0))
            {
                return new CompanyResult { status = 30001, msg = "参数有误" };
            }
            var m = Find(item);
            return m == null ? new CompanyResult { status = 30002, msg = "未查到数据" } : new CompanyResult { status = 10001, msg = "ok", data = m };
        }

        /// <summary>
        /// APP 企业中心：企业信息、执照审核状态（-1 未上传）、HR 数与相册数
        /// </summary>
        public Dictionary<string, object> GetAppCenterInfo(zenlerixCompany item)
        {
            // Reuses GetSelect, so status and msg follow its codes. The extra keys appear only
            // when a profile was found.
            var r = GetSelect(item);
            var d = new Dictionary<string, object> { { "status", r.status }, { "msg", r.msg } };
            if (r.data != null)
            {
                d["data"] = r.data;
                // License status, HR count and photo count are all looked up by the profile's user
                // id, not by the profile id.
                d["licenseStatus"] = new ZenlerixBusinessLicense().GetStatus7(r.data.uid);
                d["hrCount"] = SqlHelper.ScalarInt("select count(*) from jdzj_companyhr where cxljdzj_uid=@uid", new { r.data.uid });
                d["picCount"] = SqlHelper.ScalarInt("select count(*) from jdzj_companypic where cxljdzj_uid=@uid", new { r.data.uid });
            }
            return d;
        }

        /// <summary>
        /// 修改企业基本信息（加密参数）
        /// </summary>
        public Result UpdateE(ParaEncrypt item)
        {
            // The payload is decrypted to a zenlerixCompany and handled like a plain Update. A
            // null item reaches Update as null and gets 30001.
            return Update(item == null ? null : AESOperator.DecryptJson<zenlerixCompany>(item.data));
        }

        /// <summary>
        /// 修改企业基本信息
        /// </summary>
        public Result Update(zenlerixCompany item)
        {
            // Needs a uid and a non-empty name, and writes every field in InfoTexts and InfoInts
            // under Save's keep-existing rules.
            return Edit(item, item != null && !string.IsNullOrEmpty(item.name), InfoTexts, InfoInts);
        }

        /// <summary>
        /// 修改企业联系信息
        /// </summary>
        public Result UpdateCompanyLxInfo(zenlerixCompany item)
        {
            // Only the four contact fields can change here, and lxr must be non-empty.
            return Edit(item, item != null && !string.IsNullOrEmpty(item.lxr), new[] { "lxr", "phone", "email", "weixin" }, new string[0]);
        }

        /// <summary>
        /// 创建者修改企业信息：只有登录的企业账号本人可改
        /// </summary>
        public Result UpdateCompanyInfo(zenlerixCompany item)
        {
            var user = ZenlerixAuthHelp.GenerateToken.GetTokenModel("");
            // The token check applies only when a uid is supplied; a mismatch or a missing login
            // gives 30003. A missing uid falls through to Edit and gets 30001.
            if (item != null && item.uid > 0 && (user == null || user.id != item.uid))
            {
                return Res(30003, "只有创建者可以修改");
            }
            return Edit(item, item != null && !string.IsNullOrEmpty(item.name), new[] { "name", "logo", "intro", "address" }, InfoInts);
        }

        /// <summary>
        /// 经纪人端修改企业信息：按企业 id
        /// </summary>
        public Result UpdateCompanyInfojm(zenlerixCompany item)
        {
            if (item == null || item.id <= 0 || string.IsNullOrEmpty(item.name))
            {
                return Res(30001, "参数有误");
            }
            // Matches by profile id instead of uid, with the same field set and keep-existing
            // rules as Update.
            return Save("cxljdzj_id=@id", item, InfoTexts, InfoInts) > 0 ? Res(10001, "ok") : Res(30002, "未查到数据");
        }

        /// <summary>
        /// 企业基本信息是否完善
        /// </summary>
        public Result GetCompanyBaseInfoISFinish(zenlerixCompany item)
        {
            var m = Find(item);
            if (m == null)
            {
                return Res(30002, "未查到数据");
            }
            // A company counts as complete with name, contact, phone and address plus positive
            // trade, property and size ids; areaid is not required.
            var done = new[] { m.name, m.lxr, m.phone, m.address }.All(v => !string.IsNullOrEmpty(v)) && m.tradeid > 0 && m.porpertyid > 0 && m.sizeid > 0;
            return done ? Res(10001, "ok") : Res(30003, "公司基本信息未完善");
        }

        /// <summary>
        /// 机构基本信息是否完善
        /// </summary>
        public Result GetJigouBaseInfoISFinish(zenlerixCompany item)
        {
            var m = Find(item);
            if (m == null)
            {
                return Res(30002, "未查到数据");
            }
            // An institution counts as complete with five text fields, intro included, and needs
            // no id fields.
            return new[] { m.name, m.lxr, m.phone, m.address, m.intro }.All(v => !string.IsNullOrEmpty(v)) ? Res(10001, "ok") : Res(30003, "机构基本信息未完善");
        }

        /// <summary>
        /// 用户的企业名称（msg）
        /// </summary>
        public Result GetCompanyNameByUID(zenlerixCompany item)
        {
            var m = Find(item);
            // On success, msg carries the name itself rather than a message.
            return m == null || string.IsNullOrEmpty(m.name) ? Res(30002, "未查到数据") : Res(10001, m.name);
        }

        /// <summary>
        /// 2.0 企业信息：有则修改，无则开通后修改（加密参数）
        /// </summary>
        public Result AddOrEditInfo(ParaEncrypt item)
        {
            var m = item == null ? null : AESOperator.DecryptJson<zenlerixCompany>(item.data);
            if (m == null || m.uid <= 0 || string.IsNullOrEmpty(m.name))
            {
                return Res(30001, "参数有误");
            }
            // A missing profile is created with only the uid, so Update has a row to match. Unlike
            // AddCompanyAccountBasicInfo, this does not copy the phone from the user.
            if (CheckCompanyAccountBasicInfo(m.uid) <= 0)
            {
                SqlHelper.Insert("insert into jdzj_company (cxljdzj_uid) values (@uid)", new { m.uid });
            }
            return Update(m);
        }

        /// <summary>
        /// 职位方展示的企业列表（加密参数：keyword、tradeid、areaid、page、pagesize）
        /// </summary>
        public CompanyResult GetCompanyListByPage(ParaEncrypt item)
        {
            var m = item == null ? null : AESOperator.DecryptJson<zenlerixCompany>(item.data);
            // Runs Page with no extra condition, driven by the decrypted page, pagesize, keyword,
            // tradeid and areaid.
            return m == null ? new CompanyResult { status = 30001, msg = "参数有误" } : Page("", m);
        }

        /// <summary>
        /// 机构：按名称查企业是否已在平台（msg 为企业 id）
        /// </summary>
        public Result ExistsCompanyWithoutJallara(zenlerixCompany item)
        {
            if (item == null || string.IsNullOrEmpty(item.name))
            {
                return Res(30001, "参数有误");
            }
            // Requires an exact name match. With duplicate names, msg holds the id of whichever
            // row the database returns first.
            var id = SqlHelper.ScalarInt("select cxljdzj_id from jdzj_company where cxljdzj_name=@name limit 1", new { item.name });
            return id > 0 ? Res(10001, id.ToString()) : Res(30002, "未查到数据");
        }

        /// <summary>
        /// 世界五百强企业列表
        /// </summary>
        public CompanyResult GetIndex500QiangList(zenlerixCompany item)
        {
            return Page(" and cxljdzj_is500=1", item);
        }

        /// <summary>
        /// 企业列表（经纪人批量诊断）
        /// </summary>
        public CompanyResult GetComList(zenlerixCompany item)
        {
            return Page("", item);
        }

        /// <summary>
        /// 天眼查导入的企业列表
        /// </summary>
        public CompanyResult GetTycComList(zenlerixCompany item)
        {
            return Page(" and cxljdzj_istyc=1", item);
        }

        /// <summary>
        /// 请求同步职位数据
        /// </summary>
        public Result EditJobtongbu(zenlerixCompany item)
        {
            if (item == null || item.uid <= 0)
            {
                return Res(30001, "参数有误");
            }
            // Sets the request flag to 1, and returns 30002 when the user has no profile row.
            return SqlHelper.Execute("update jdzj_company set cxljdzj_jobtongbu=1 where cxljdzj_uid=@uid", new { item.uid }) > 0 ? Res(10001, "ok") : Res(30002, "未查到数据");
        }

        /// <summary>
        /// 职位同步请求状态（msg：0 未请求、1 已请求）
        /// </summary>
        public Result GetCompanyJobtongbu(zenlerixCompany item)
        {
            var m = Find(item);
            // msg holds the flag value as text, such as "1" after EditJobtongbu.
            return m == null ? Res(30002, "未查到数据") : Res(10001, m.jobtongbu.ToString());
        }

        /// <summary>
        /// 修改企业联系电话
        /// </summary>
        public Result UpdateCompanyPhone1(zenlerixCompany item)
        {
            // Each single-field update requires its field to be non-empty and leaves every other
            // column untouched.
            return Edit(item, item != null && !string.IsNullOrEmpty(item.phone), new[] { "phone" }, new string[0]);
        }

        /// <summary>
        /// 修改企业微信号
        /// </summary>
        public Result UpdateCompanyWeixin(zenlerixCompany item)
        {
            return Edit(item, item != null && !string.IsNullOrEmpty(item.weixin), new[] { "weixin" }, new string[0]);
        }

        /// <summary>
        /// 企业的微信号与手机号
        /// </summary>
        public CompanyResult GetUserBasicInfoInfo(zenlerixCompany item)
        {
            var r = GetSelect(item);
            if (r.data != null)
            {
                // The profile is replaced by a copy holding only id, uid, phone and weixin, so
                // every other field is dropped from the response.
                r.data = new zenlerixCompany { id = r.data.id, uid = r.data.uid, phone = r.data.phone, weixin = r.data.weixin };
            }
            return r;
        }

        /// <summary>
        /// 企业工作地址（msg）
        /// </summary>
        public Result GetDetailedAddress(zenlerixCompany item)
        {
            var m = Find(item);
            // An existing profile with an empty address gets 30002, the same as a missing profile.
            return m == null || string.IsNullOrEmpty(m.address) ? Res(30002, "未查到数据") : Res(10001, m.address);
        }
    }
}
