/*
 * Handles user accounts in jdzj_user and the tables tied to them. Most app calls arrive as an
 * AES-encrypted ParaEncrypt, which Para turns into a ParaYijian. Phone binding and merging first
 * pass CheckMobileCode and then mark the SMS code used. Sign-in paths end in LoginResult, which
 * fills in the name and photo, blanks the password and deny date, issues a token and stores it
 * unless the origin is JRZPXSP. Register creates the user plus either personal info or company and
 * VIP rows, and DeleteAccount removes bindings and personal info before the user row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using JALLARAModel;
using JDZJDAL;
using ZenlerixComm;

namespace JDZJBLL
{
    /// <summary>
    /// 用户账号：登录、注册、令牌、密码、绑定手机与合并账号、一键登录、通讯录、推荐、认证信息
    /// </summary>
    public class ZenlerixUserBll
    {
        /// <summary>
        /// Common prefix for single-user lookups; each caller appends its own where clause.
        /// </summary>
        private const string Sel = "select * from jdzj_user where ";

        /// <summary>
        /// 保存用户最新令牌
        /// </summary>
        public int UpdateToken(int uid, string token)
        {
            return SqlHelper.Execute("update jdzj_user set cxljdzj_token=@token where cxljdzj_id=@uid", new { uid, token });
        }

        /// <summary>
        /// 按用户名、手机号或邮箱取用户
        /// </summary>
        public zenlerixUser GetSelect(string uname)
        {
            // The one value is matched against username, phone and email; if several users match,
            // the lowest id is returned.
            return SqlHelper.GetModel<zenlerixUser>(Sel + "cxljdzj_uname=@uname or cxljdzj_mobile=@uname or cxljdzj_email=@uname order by cxljdzj_id limit 1", new { uname });
        }

        /// <summary>
        /// 按手机号取用户
        /// </summary>
        public zenlerixUser GetSelectByMobile(string mobile)
        {
            return SqlHelper.GetModel<zenlerixUser>(Sel + "cxljdzj_mobile=@mobile order by cxljdzj_id limit 1", new { mobile });
        }

        /// <summary>
        /// 按 id 取用户
        /// </summary>
        public zenlerixUser GetModel(int id)
        {
            return SqlHelper.GetModel<zenlerixUser>(Sel + "cxljdzj_id=@id", new { id });
        }

        /// <summary>
        /// 记录登录时间与次数
        /// </summary>
        public int UpdateLoginInfo(int id)
        {
            return SqlHelper.Execute("update jdzj_user set cxljdzj_logindate=now(), cxljdzj_logincount=cxljdzj_logincount+1 where cxljdzj_id=@id", new { id });
        }

        /// <summary>
        /// 手机号注册，返回新用户 id
        /// </summary>
        public int AddMobileRegistInfo(string mobile, string pwd, int type, string ip, bool isCheck, int wstype)
        {
            // A null ip is stored as an empty string; the return value is the new id from Insert.
            return SqlHelper.Insert("insert into jdzj_user (cxljdzj_mobile,cxljdzj_upwd,cxljdzj_type,cxljdzj_regip,cxljdzj_ischeck,cxljdzj_wstype) values (@mobile,@pwd,@type,@ip,@isCheck,@wstype)",
                new { mobile, pwd, type, ip = ip ?? "", isCheck, wstype });
        }

        /// <summary>
        /// 用户名、邮箱注册，返回新用户 id
        /// </summary>
        public int AddRegistInfo(string uname, string pwd, int type, string email, string ip, bool isCheck)
        {
            return SqlHelper.Insert("insert into jdzj_user (cxljdzj_uname,cxljdzj_upwd,cxljdzj_type,cxljdzj_email,cxljdzj_regip,cxljdzj_ischeck) values (@uname,@pwd,@type,@email,@ip,@isCheck)",
                new { uname, pwd, type, email, ip = ip ?? "", isCheck });
        }

        /// <summary>
        /// Counts the users whose column equals value; 0 means the name, email or phone is free.
        /// </summary>
        private static int Count(string column, string value)
        {
            // column 只取自下面三个固定列名
            return SqlHelper.ScalarInt("select count(*) from jdzj_user where " + column + "=@value", new { value });
        }

        public int GetHaveUserName(string uname) { return Count("cxljdzj_uname", uname); }
        public int GetHaveUserEmail(string email) { return Count("cxljdzj_email", email); }
        public int GetHaveUserMobile(string mobile) { return Count("cxljdzj_mobile", mobile); }

        /// <summary>
        /// 修改密码：原密码 oldPwd 相符时改为 newPwd
        /// </summary>
        public int UpdatePwd(int id, string oldPwd, string newPwd)
        {
            // The old password is part of the where clause, so a wrong oldPwd updates nothing and
            // returns 0.
            return SqlHelper.Execute("update jdzj_user set cxljdzj_upwd=@newPwd where cxljdzj_id=@id and cxljdzj_upwd=@oldPwd", new { id, oldPwd, newPwd });
        }

        /// <summary>
        /// 按手机号重设密码
        /// </summary>
        public bool UpdatePassWordByPhone(string mobile, string pwd)
        {
            // Every account with that phone gets the new password; the result is true when at
            // least one row changed.
            return SqlHelper.Execute("update jdzj_user set cxljdzj_upwd=@pwd where cxljdzj_mobile=@mobile", new { mobile, pwd }) > 0;
        }

        /// <summary>
        /// 用户名与邮箱是否对应同一用户
        /// </summary>
        public bool IsHaveUser(string uname, string email)
        {
            return SqlHelper.ScalarInt("select count(*) from jdzj_user where cxljdzj_uname=@uname and cxljdzj_email=@email", new { uname, email }) > 0;
        }

        /// <summary>
        /// 是否已绑定手机，已绑定时 msg 为手机号
        /// </summary>
        public Result IsHasBindMobilePhone(ParaUser item)
        {
            // An id of 0 or less skips the lookup and gets 30001.
            var u = item.id > 0 ? GetModel(item.id) : null;
            if (u == null)
            {
                return new Result { status = 30001, msg = "参数有误" };
            }
            return string.IsNullOrEmpty(u.mobile) ? new Result { status = 30002, msg = "未绑定手机" } : new Result { status = 10001, msg = u.mobile };
        }

        /// <summary>
        /// 核对手机号与短信验证码，通过返回 null
        /// </summary>
        internal static Result CheckMobileCode(string mobile, string smsCode)
        {
            // Checks run in order: phone format, empty code, then CheckCode results 1, 2 and 3,
            // mapped to 30004 through 30006; a result of 0 falls through to null, which means
            // success.
            if (!RegexMethod.IsValidataPhone(mobile))
            {
                return new Result { status = 30002, msg = "手机号码格式错误" };
            }
            if (string.IsNullOrEmpty(smsCode))
            {
                return new Result { status = 30003, msg = "短信验证码为空" };
            }
            switch (new ZenlerixSmsRecordBll().CheckCode(mobile, smsCode))
            {
                case 1: return new Result { status = 30004, msg = "您还没有获取验证码" };
                case 2: return new Result { status = 30005, msg = "短信验证码已过期，请重新获取" };
                case 3: return new Result { status = 30006, msg = "验证码错误" };
            }
            return null;
        }

        /// <summary>
        /// 绑定手机（需短信验证码）
        /// </summary>
        public Result BindMobilePhone(ParaUser item)
        {
            // An unknown or missing id is refused before the SMS code is looked at.
            if (item.id <= 0 || GetModel(item.id) == null)
            {
                return new Result { status = 30001, msg = "参数有误" };
            }
            var err = CheckMobileCode(item.mobile, item.smsCode);
            if (err != null)
            {
                return err;
            }
            // A negative result from UpdateMobile is reported as the phone already being bound to
            // another account.
            if (new ZenlerixUser().UpdateMobile(item.id, item.mobile, 0) < 0)
            {
                return new Result { status = 30007, msg = "手机号码已被其他账号绑定" };
            }
            // The code is marked used only after a successful bind, so a failed attempt leaves it
            // valid until it expires.
            new ZenlerixSmsRecordBll().UpdateRecordIsuse(item.mobile);
            return new Result { status = 10001, msg = "绑定成功" };
        }

        /// <summary>
        /// These wrappers differ only in the otype passed to Hebing for the openid binding: 1, 6, 7
        /// or 5.
        /// </summary>
        public UserList BindMobilePhoneHebing(ParaUser item) { return Hebing(item, 1); }
        public UserList BindMobilePhoneHebingXyh(ParaUser item) { return Hebing(item, 6); }
        public UserList BindMobilePhoneHebingGZGK(ParaUser item) { return Hebing(item, 7); }
        public UserList BindMobilePhoneHebingXsp(ParaUser item) { return Hebing(item, 5); }

        /// <summary>
        /// 绑定手机并合并账号：手机号已有账号时，把当前账号（item.id）的第三方绑定并入该账号并删除当前账号；
        /// 没有时把手机号绑到当前账号（无当前账号则注册）。item.openid 绑定到结果账号（otype 为第三方类型），返回登录信息
        /// </summary>
        private UserList Hebing(ParaUser item, int otype)
        {
            // After the code check there are four cases. If no account has the phone but there is
            // a current one, the current account gets the phone. If neither exists, a new account
            // is registered. If a different account owns the phone, it absorbs the current one. If
            // the phone's owner is the current account, or there is no current account, it is used
            // as is. For example, with current id 12 and phone owner 30, the bindings of 12 move
            // to 30 and 12 is deleted.
            var err = CheckMobileCode(item.mobile, item.smsCode);
            if (err != null)
            {
                return new UserList { status = err.status, msg = err.msg };
            }
            var target = GetSelectByMobile(item.mobile);
            var current = item.id > 0 ? GetModel(item.id) : null;
            if (target == null && current != null)
            {
                new ZenlerixUser().UpdateMobile(current.id, item.mobile, 0);
                target = GetModel(current.id);
            }
            else if (target == null)
            {
                int uid = Register(item.mobile, item.type, item.wstype);
                target = uid > 0 ? GetModel(uid) : null;
                if (target == null)
                {
                    return new UserList { status = 30007, msg = "注册失败，请联系客服处理" };
                }
            }
            else if (current != null && current.id != target.id)
            {
                // Bindings move before DeleteAccount runs, because it deletes every jdzj_otheruser
                // row of the old id; in the other order the bindings would be lost.
                SqlHelper.Execute("update jdzj_otheruser set cxljdzj_uid=@to where cxljdzj_uid=@from", new { from = current.id, to = target.id });
                DeleteAccount(current.id);
            }
            if (!string.IsNullOrEmpty(item.openid))
            {
                ZenlerixOtherUserBll.Bind(target.id, item.openid, otype);
            }
            new ZenlerixSmsRecordBll().UpdateRecordIsuse(item.mobile);
            // The login is recorded for the resulting account, then LoginResult issues the token.
            UpdateLoginInfo(target.id);
            return LoginResult(target, item.Origin);
        }

        /// <summary>
        /// 注册手机账号（随机密码），并开通个人基本信息或企业信息与 VIP 信息，返回新用户 id
        /// </summary>
        internal int Register(string mobile, int type, int wstype)
        {
            // The password is Value.GetMd5 of dataHandler.RndNum(6), not chosen by the user, and
            // the registration IP is read from HttpContext.Current, so this needs a live request.
            // Type 0 gets personal info, any other type gets company info and VIP rows, and a uid
            // of 0 or less gets neither.
            int uid = AddMobileRegistInfo(mobile ?? "", Value.GetMd5(dataHandler.RndNum(6), 16), type, HttpContext.Current.Request.UserHostAddress, false, wstype);
            if (uid > 0 && type == 0)
            {
                new ZenlerixUserBasicInfoBll().AddPersonalAccountBasicInfo(uid);
            }
            else if (uid > 0)
            {
                new ZenlerixCompanyBll().AddCompanyAccountBasicInfo(uid);
                new ZenlerixUserVipBll().AddVIPInfo(uid);
            }
            return uid;
        }

        /// <summary>
        /// 登录成功的返回：名称、头像、令牌（来源不是 JRZPXSP 时保存令牌）
        /// </summary>
        internal UserList LoginResult(zenlerixUser dt, string origin)
        {
            // The password and deny date are blanked before the object is returned; the token name
            // is uname, or the mobile when uname is empty, with 43200 as the lifetime argument.
            FillInfo(dt);
            dt.upwd = "";
            dt.denylogin = "";
            DateTime expire;
            var token = ZenlerixAuthHelp.GenerateToken.GetToken(dt.id, string.IsNullOrEmpty(dt.uname) ? dt.mobile : dt.uname, dt.denyloginState, out expire, 43200);
            // Requests from JRZPXSP get a token that is not written to cxljdzj_token.
            if (origin != "JRZPXSP")
            {
                UpdateToken(dt.id, token);
            }
            return new UserList { status = 10001, msg = "ok", token = token, data = dt };
        }

        /// <summary>
        /// 一键登录：由运营商令牌取手机号
        /// </summary>
        public Result GetYijianLoginMobile(ParaEncrypt item)
        {
            var p = Para(item);
            // A missing payload and an empty mobile from NumberAuth both yield 30001.
            var mobile = p == null ? "" : CarrierLogin.NumberAuth.GetMobile(p.accessToken);
            return mobile == "" ? new Result { status = 30001, msg = "参数有误" } : new Result { status = 10001, msg = mobile };
        }

        /// <summary>
        /// 一键登录：手机号未注册时自动注册
        /// </summary>
        public UserList YijianLoginMobile(ParaEncrypt item)
        {
            var p = Para(item);
            var mobile = p == null ? "" : CarrierLogin.NumberAuth.GetMobile(p.accessToken);
            if (mobile == "")
            {
                return new UserList { status = 30001, msg = "参数有误" };
            }
            // An existing account for the phone is reused; otherwise one is registered with the
            // payload's type and wstype, and a failed registration ends in the 30002 reply.
            var dt = GetSelectByMobile(mobile) ?? GetModel(Register(mobile, p.type, p.wstype));
            if (dt == null)
            {
                return new UserList { status = 30002, msg = "注册失败，请联系客服处理" };
            }
            // The origin comes from the Request-Origin header, which decides whether the token is
            // stored.
            return Login(dt, HttpContext.Current.Request.Headers["Request-Origin"]);
        }

        /// <summary>
        /// 未被禁用的账号登录：记录登录并返回令牌
        /// </summary>
        internal UserList Login(zenlerixUser dt, string origin)
        {
            // Login is refused while denyloginState is nonzero or the denylogin date is still
            // ahead; denylogin must parse as a date, since DateTime.Parse throws otherwise.
            if (dt.denyloginState != 0 || DateTime.Parse(dt.denylogin) > DateTime.Now)
            {
                return new UserList { status = 30003, msg = "对不起，您的账号已被禁用，请联系客服处理" };
            }
            UpdateLoginInfo(dt.id);
            return LoginResult(dt, origin);
        }

        /// <summary>
        /// 主页图片：type 1 添加 pic，type 2 删除 id；返回现有图片
        /// </summary>
        public ZhuyePicResult EditZhuyePic(ParaEncrypt item)
        {
            var p = Para(item);
            // Type 1 needs a pic; any other type must be 2 with an id above 0, so type 3, for
            // example, is refused.
            if (p == null || p.uid <= 0 || (p.type == 1 ? string.IsNullOrEmpty(p.pic) : p.type != 2 || p.id <= 0))
            {
                return new ZhuyePicResult { status = 30001, msg = "参数有误" };
            }
            int n = p.type == 1
                ? SqlHelper.Execute("insert into jdzj_zhuyepic (cxljdzj_uid,cxljdzj_pic) values (@uid,@pic)", new { p.uid, p.pic })
                : SqlHelper.Execute("delete from jdzj_zhuyepic where cxljdzj_id=@id and cxljdzj_uid=@uid", new { p.id, p.uid });
            if (n <= 0)
            {
                return new ZhuyePicResult { status = 30002, msg = "操作失败" };
            }
            var list = SqlHelper.GetList<zenlerixZhuyePic>("select * from jdzj_zhuyepic where cxljdzj_uid=@uid order by cxljdzj_id", new { p.uid });
            return new ZhuyePicResult { status = 10001, msg = "ok", dataList = list };
        }

        /// <summary>
        /// 通讯录：mobiles（逗号分隔）中已注册的用户，isFollow 为 uid 是否已关注
        /// </summary>
        public YbhUserResult GetTongxunluUser(ParaEncrypt item)
        {
            var p = Para(item);
            // Entries are trimmed, kept only if they are valid phones, deduplicated and capped at
            // 500; for example, one bad entry plus a valid number given twice leaves a single
            // number.
            var mobiles = p == null || p.mobiles == null ? new string[0] : p.mobiles.Split(',').Select(m => m.Trim()).Where(RegexMethod.IsValidataPhone).Distinct().Take(500).ToArray();
            if (mobiles.Length == 0)
            {
                return new YbhUserResult { status = 30001, msg = "参数有误" };
            }
            // uid is added first, so Skip(1) over the keys leaves only the @m0, @m1 and following
            // phone parameters for the in-list.
            var args = new Dictionary<string, object> { { "uid", p.uid } };
            for (int i = 0; i < mobiles.Length; i++)
            {
                args["m" + i] = mobiles[i];
            }
            // isFollow counts the uid's follow rows for each user found, and the uid's own account
            // is excluded.
            var list = SqlHelper.GetList<ybhUser>(YbhUserBll.UserCols + ", (select count(*) from jdzj_guanzhu g where g.cxljdzj_uid=@uid and g.cxljdzj_gzuid=u.cxljdzj_id) as cxljdzj_isFollow" + YbhUserBll.UserFrom + " where u.cxljdzj_id<>@uid and u.cxljdzj_mobile in (" + string.Join(",", args.Keys.Skip(1).Select(k => "@" + k)) + ")", args);
            return YbhUserBll.ListResult(list, list.Count);
        }

        /// <summary>
        /// 推荐候选人：开启推荐的个人用户，按最近登录排序
        /// </summary>
        public YbhUserResult GetTuijianUserListByPage(ParaEncrypt item)
        {
            // A missing payload becomes an empty ParaYijian, so its page and pagesize are passed
            // as they stand.
            var p = Para(item) ?? new ParaYijian();
            return YbhUserBll.Users("", YbhUserBll.UserFrom + " where u.cxljdzj_tuijian=1 and u.cxljdzj_type=0 and u.cxljdzj_denyloginState=0",
                "u.cxljdzj_logindate desc, u.cxljdzj_id desc", p.page, p.pagesize, new Dictionary<string, object>());
        }

        /// <summary>
        /// 学校用户中心统计：粉丝、关注、资讯、问答、视频数
        /// </summary>
        public YbhUserResult GetSchoolUserCenterTongji(ParaEncrypt item)
        {
            var p = Para(item);
            // A missing payload is treated as uid 0.
            return YbhUserBll.PageInfo(p == null ? 0 : p.uid, 0);
        }

        /// <summary>
        /// 首页推荐用的用户身份信息（类型、名称、头像、手机）
        /// </summary>
        public UserList GetUserShenfenInfoOfIndexTj(ParaEncrypt item)
        {
            var p = Para(item);
            return GetUserInfo(new zenlerixUser { id = p == null ? 0 : p.uid });
        }

        /// <summary>
        /// 认证页信息：手机、企业名称、执照审核状态（-1 未上传）
        /// </summary>
        public UserList GetUserInfoOfRenzhengAppPage(ParaEncrypt item)
        {
            var p = Para(item);
            return GetUserInfoOfRenzhengPage(new zenlerixUser { id = p == null ? 0 : p.uid });
        }

        public UserList GetUserInfoOfRenzhengPage(zenlerixUser item)
        {
            var r = GetUserInfo(item);
            // The license status and company name are added only when the user was found.
            if (r.status == 10001)
            {
                r.data.rzStatus = new ZenlerixBusinessLicense().GetStatus7(r.data.id);
                r.data.comName = new ZenlerixCompanyBll().GetCompany(r.data.id).name;
            }
            return r;
        }

        /// <summary>
        /// RPO 账号删除自己名下的用户（id）
        /// </summary>
        public Result DelMyUserOfRpo(ParaEncrypt item)
        {
            var p = Para(item);
            if (p == null || p.uid <= 0 || p.id <= 0)
            {
                return new Result { status = 30001, msg = "参数有误" };
            }
            // Only a user whose rpouid equals the caller's uid is deleted.
            return SqlHelper.Execute("delete from jdzj_user where cxljdzj_id=@id and cxljdzj_rpouid=@uid", new { p.id, p.uid }) > 0
                ? new Result { status = 10001, msg = "删除成功" } : new Result { status = 30002, msg = "未查到数据" };
        }

        /// <summary>
        /// 用户信息（不含密码）
        /// </summary>
        public UserList GetUserInfo(zenlerixUser item)
        {
            // A null item or an id of 0 or less returns 30001 without a query.
            var dt = item == null || item.id <= 0 ? null : GetModel(item.id);
            if (dt == null)
            {
                return new UserList { status = 30001, msg = "未查到数据" };
            }
            FillInfo(dt);
            dt.upwd = "";
            dt.denylogin = "";
            return new UserList { status = 10001, msg = "ok", data = dt };
        }

        /// <summary>
        /// 填入用户名称与头像（无名称为“游客”，无头像用默认图）
        /// </summary>
        private static void FillInfo(zenlerixUser dt)
        {
            // The basic-info row, if there is one, sets the name and photo. A missing or empty
            // value then falls back to the placeholder name or the default image, and a stored
            // photo path is prefixed with the image host.
            using (var dr = new ZenlerixUserBasicInfoBll().GetSelectOfGetDanweiNewsListByPage(dt.id))
            {
                if (dr.Read())
                {
                    dt.ubName2 = dr["ub_Name2"].ToString();
                    dt.photo = dr["ub_photo"].ToString();
                }
            }
            dt.ubName2 = string.IsNullOrEmpty(dt.ubName2) ? "游客" : dt.ubName2;
            dt.photo = string.IsNullOrEmpty(dt.photo) ? "https://img.recruit.example/images_server/comm/noPic120.png" : "https://img.recruit.example/" + dt.photo;
        }

        /// <summary>
        /// 注销当前登录用户
        /// </summary>
        public Result DelUser()
        {
            // Deletes the account of the user in the current token; 0 deleted rows gives 30002.
            return DeleteAccount(ZenlerixAuthHelp.GenerateToken.GetTokenModel("").id) > 0
                ? new Result { status = 10001, msg = "注销成功" } : new Result { status = 30002, msg = "未查到数据" };
        }

        /// <summary>
        /// 删除账号及其第三方绑定、个人基本信息，返回删除的账号数
        /// </summary>
        private static int DeleteAccount(int uid)
        {
            // Bindings and personal info are removed first; the returned count comes from the user
            // delete only, so 0 means no such account.
            SqlHelper.Execute("delete from jdzj_otheruser where cxljdzj_uid=@uid", new { uid });
            SqlHelper.Execute("delete from jdzj_userbasicinfo where cxljdzj_uid=@uid", new { uid });
            return SqlHelper.Execute("delete from jdzj_user where cxljdzj_id=@uid", new { uid });
        }

        /// <summary>
        /// 当前登录用户的手机号
        /// </summary>
        public Result GetMobileByUid()
        {
            var u = GetModel(ZenlerixAuthHelp.GenerateToken.GetTokenModel("").id);
            // A missing user and an empty mobile both report 30002.
            return u == null || string.IsNullOrEmpty(u.mobile) ? new Result { status = 30002, msg = "未绑定手机" } : new Result { status = 10001, msg = u.mobile };
        }

        /// <summary>
        /// Every encrypted call decrypts into the same ParaYijian shape; a null item gives null
        /// without calling the decryptor.
        /// </summary>
        internal static ParaYijian Para(ParaEncrypt item)
        {
            return item == null ? null : AESOperator.DecryptJson<ParaYijian>(item.data);
        }
    }
}
