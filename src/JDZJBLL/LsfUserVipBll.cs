/*
 * Answers questions about a user's membership tier, balances and products. Most reads go through
 * Vip, which runs VipSel for one uid and returns the effective tier together with its balances.
 * CardSel, with a where clause appended by the caller, lists tiers. Results are wrapped by
 * LsfUserBasicInfoBll.Ret. The internal helpers Balance, Spend, AddIntegral, Product and LoginUid
 * give other classes reads and updates of points and beans.
 */
using System;
using System.Collections.Generic;
using JDZJDAL;
using JDZJModel;
using LsfAuthHelp;
using LsfComm;

namespace JDZJBLL
{
    /// <summary>
    /// 用户 VIP（Lsf）：会员等级与类型、产品价格、点数（豆）、积分、短信、视频面试与通话余额
    /// </summary>
    public class LsfUserVipBll
    {
        /// <summary>
        /// 非 VIP 企业可免费发布的校招条数
        /// </summary>
        private const int FreeXiaozhaoCount = 1;

        /// <summary>
        /// 用户当前有效的会员档：VIP 未过期取所购类型，否则取该用户类型的免费档（level 0），并带上账户余额
        /// </summary>
        private const string VipSel = "select u.cxljdzj_id as cxljdzj_uid,u.cxljdzj_type as cxljdzj_utype,v.cxljdzj_id as cxljdzj_vipid,v.cxljdzj_cardname,v.cxljdzj_type,v.cxljdzj_level,v.cxljdzj_lishi,v.cxljdzj_description,v.cxljdzj_callcount,v.cxljdzj_goutong,v.cxljdzj_topdays,"
            + "uv.cxljdzj_enddate,uv.cxljdzj_integral,uv.cxljdzj_dou,uv.cxljdzj_smscount,uv.cxljdzj_shipin,"
            + "v.cxljdzj_callcount-(case when uv.cxljdzj_calldate=curdate() then uv.cxljdzj_callused else 0 end) as cxljdzj_callsurplus "
            + "from jdzj_user u left join jdzj_uservip uv on uv.cxljdzj_uid=u.cxljdzj_id "
            + "join jdzj_vip v on v.cxljdzj_id=(case when uv.cxljdzj_enddate>now() then uv.cxljdzj_vipid else (select min(cxljdzj_id) from jdzj_vip where cxljdzj_level=0 and cxljdzj_type=u.cxljdzj_type) end) "
            + "where u.cxljdzj_id=@uid";

        /// <summary>
        /// The columns are renamed to match lsfUserVip. The trailing space lets callers append
        /// their own where clause directly.
        /// </summary>
        private const string CardSel = "select cxljdzj_id as cxljdzj_vipid,cxljdzj_cardname,cxljdzj_type,cxljdzj_level,cxljdzj_lishi,cxljdzj_num,cxljdzj_money,cxljdzj_description,cxljdzj_givedou,cxljdzj_callcount,cxljdzj_goutong,cxljdzj_topdays from jdzj_vip ";

        /// <summary>
        /// 当前登录用户 id，未登录为 0
        /// </summary>
        internal static int LoginUid()
        {
            // The uid comes from the token model. No model gives 0, which the callers below treat
            // as invalid.
            var user = GenerateToken.GetTokenModel("");
            return user == null ? 0 : user.id;
        }

        private static lsfUserVip Para(ParaEncrypt obj)
        {
            // Missing or empty data returns null without attempting to decrypt.
            return obj == null || string.IsNullOrEmpty(obj.data) ? null : AESOperator.DecryptJson<lsfUserVip>(obj.data);
        }

        private static lsfUserVip Vip(int uid)
        {
            // uid 0 or less skips the query. A user with no uservip row, or with an expired end
            // date, gets the smallest level-0 tier of their type. No row comes back if there is no
            // such tier. callsurplus subtracts only today's used calls. For example, 20 calls with
            // 5 used today gives 15, and 5 used yesterday gives 20.
            return uid <= 0 ? null : SqlHelper.GetModel<lsfUserVip>(VipSel, new { uid });
        }

        private static Dictionary<string, object> VipRet(lsfUserVip m)
        {
            // A null account becomes 30002, otherwise the account is returned under the key
            // "data".
            return m == null ? LsfUserBasicInfoBll.Ret(30002, "未查到账户信息") : LsfUserBasicInfoBll.Ret(10001, "ok", "data", m);
        }

        /// <summary>
        /// 积分（type 1）或点数（type 2）余额
        /// </summary>
        internal static int Balance(int uid, int type)
        {
            // Any type other than 2 reads points. A missing row is left to ScalarInt.
            return SqlHelper.ScalarInt("select " + (type == 2 ? "cxljdzj_dou" : "cxljdzj_integral") + " from jdzj_uservip where cxljdzj_uid=@uid", new { uid });
        }

        /// <summary>
        /// 扣除积分（type 1）或点数（type 2），余额不足时不扣并返回 false；扣除写入积分记录或点数消耗记录
        /// </summary>
        internal static bool Spend(int uid, int type, int num, string des)
        {
            string col = type == 2 ? "cxljdzj_dou" : "cxljdzj_integral";
            // The check and the deduction happen in one conditional update. false means the
            // balance is short or there is no uservip row, and in that case no record is written.
            if (SqlHelper.Execute("update jdzj_uservip set " + col + "=" + col + "-@num where cxljdzj_uid=@uid and " + col + ">=@num", new { uid, num }) <= 0)
            {
                return false;
            }
            if (type == 2)
            {
                SqlHelper.Insert("insert into jdzj_douxiaohao (cxljdzj_uid,cxljdzj_num,cxljdzj_des) values (@uid,@num,@des)", new { uid, num, des });
            }
            else
            {
                // Points spent are recorded with status 2 and a negative amount. For example,
                // spending 30 writes -30.
                SqlHelper.Insert("insert into jdzj_integralrecord (cxljdzj_user_id,cxljdzj_status,cxljdzj_rec_Des,cxljdzj_rec_Integral) values (@uid,2,@des,@integral)", new { uid, des, integral = -num });
            }
            return true;
        }

        /// <summary>
        /// 增加积分并写积分记录（无 VIP 信息行时先添加）
        /// </summary>
        internal static void AddIntegral(int uid, int num, string des)
        {
            // The update runs first. Only when no row matches is a new uservip row inserted with
            // this amount. The record then uses status 1 and a positive amount.
            if (SqlHelper.Execute("update jdzj_uservip set cxljdzj_integral=cxljdzj_integral+@num where cxljdzj_uid=@uid", new { uid, num }) <= 0)
            {
                SqlHelper.Insert("insert into jdzj_uservip (cxljdzj_uid,cxljdzj_integral) values (@uid,@num)", new { uid, num });
            }
            SqlHelper.Insert("insert into jdzj_integralrecord (cxljdzj_user_id,cxljdzj_status,cxljdzj_rec_Des,cxljdzj_rec_Integral) values (@uid,1,@des,@num)", new { uid, des, num });
        }

        /// <summary>
        /// 按编码取产品（刷新等的点数、积分价格）
        /// </summary>
        internal static lsfProduct Product(string code)
        {
            return SqlHelper.GetModel<lsfProduct>("select * from jdzj_product where cxljdzj_code=@code", new { code });
        }

        /// <summary>
        /// 账户会员信息（uid）
        /// </summary>
        public object GetAccountVipInfo(lsfUserVip item)
        {
            if (item == null || item.uid <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "未登录或登录超时，请重新登录");
            }
            return VipRet(Vip(item.uid));
        }

        /// <summary>
        /// 账户会员信息（加密参数 {uid}）
        /// </summary>
        public object GetAccountVipInfoV2(ParaEncrypt obj)
        {
            var item = Para(obj);
            return GetAccountVipInfo(item);
        }

        /// <summary>
        /// 企业会员类型列表（可购买的现行类型）
        /// </summary>
        public object GetVipList()
        {
            // type 1 with level above 0 and lishi 0 means purchasable current company tiers only;
            // the free tier is excluded.
            var list = SqlHelper.GetList<lsfUserVip>(CardSel + "where cxljdzj_type=1 and cxljdzj_level>0 and cxljdzj_lishi=0 order by cxljdzj_level");
            return list.Count <= 0 ? LsfUserBasicInfoBll.Ret(30001, "未查到数据") : LsfUserBasicInfoBll.Ret(10001, "ok", "dataList", list);
        }

        /// <summary>
        /// 全部现行会员类型（个人、企业）
        /// </summary>
        public object GetVipListV2()
        {
            // Both types are included, ordered by type descending and then by level.
            var list = SqlHelper.GetList<lsfUserVip>(CardSel + "where cxljdzj_level>0 and cxljdzj_lishi=0 order by cxljdzj_type desc,cxljdzj_level");
            return list.Count <= 0 ? LsfUserBasicInfoBll.Ret(30001, "未查到数据") : LsfUserBasicInfoBll.Ret(10001, "ok", "dataList", list);
        }

        /// <summary>
        /// 当前登录用户已支付订单的总金额
        /// </summary>
        public object GetGrTotalMoney(ParaEncrypt obj)
        {
            // obj is ignored; the uid comes from the login token. sum gives null when there are no
            // paid orders, which is reported as 0.
            var total = SqlHelper.Scalar("select sum(cxljdzj_price) from jdzj_userorder where cxljdzj_uid=@uid and cxljdzj_ispay=1", new { uid = LoginUid() });
            return LsfUserBasicInfoBll.Ret(10001, "ok", "total", total == null ? 0m : Convert.ToDecimal(total));
        }

        /// <summary>
        /// 当前会员档可置顶的最大天数
        /// </summary>
        public int GetUserReleaseTop(int uid)
        {
            var m = Vip(uid);
            // topdays comes from the effective tier, so an expired VIP reports the free tier's
            // days.
            return m == null ? 0 : m.topdays;
        }

        private static Dictionary<string, object> Level(lsfUserVip item, int lishi)
        {
            if (item == null || item.uid <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            var m = Vip(item.uid);
            // When the effective tier's lishi differs from the one requested, asking for current
            // tiers falls back to the user's smallest level-0 tier, and asking for historic tiers
            // returns 30002. For example, a user holding a historic tier gets the free tier from
            // GetVipLevel.
            if (m != null && m.lishi != lishi)
            {
                m = lishi == 0 ? SqlHelper.GetModel<lsfUserVip>(CardSel + "where cxljdzj_level=0 and cxljdzj_type=@utype order by cxljdzj_id limit 1", new { m.utype }) : null;
            }
            return m == null ? LsfUserBasicInfoBll.Ret(30002, "未开通该产品") : LsfUserBasicInfoBll.Ret(10001, "ok", "data", m);
        }

        /// <summary>
        /// 用户的会员等级（现行产品，加密参数 {uid}）
        /// </summary>
        public object GetVipLevel(ParaEncrypt obj)
        {
            return Level(Para(obj), 0);
        }

        /// <summary>
        /// 用户的会员等级（历史产品，加密参数 {uid}）
        /// </summary>
        public object GetVipLevel1(ParaEncrypt obj)
        {
            return Level(Para(obj), 1);
        }

        /// <summary>
        /// 企业全部现行产品等级
        /// </summary>
        public object GetVipLevel2()
        {
            // Unlike GetVipList, level 0 is included here.
            var list = SqlHelper.GetList<lsfUserVip>(CardSel + "where cxljdzj_type=1 and cxljdzj_lishi=0 order by cxljdzj_level");
            return list.Count <= 0 ? LsfUserBasicInfoBll.Ret(30001, "未查到数据") : LsfUserBasicInfoBll.Ret(10001, "ok", "dataList", list);
        }

        /// <summary>
        /// 产品价格
        /// </summary>
        public object GetProductPriceInfo()
        {
            var list = SqlHelper.GetList<lsfProduct>("select * from jdzj_product order by cxljdzj_sort");
            return list.Count <= 0 ? LsfUserBasicInfoBll.Ret(30001, "未查到数据") : LsfUserBasicInfoBll.Ret(10001, "ok", "dataList", list);
        }

        /// <summary>
        /// 我消耗的点数记录，分页（加密参数 {uid,pageIndex,pageSize}）
        /// </summary>
        public object GetYaoyueCount(ParaEncrypt obj)
        {
            var item = Para(obj);
            if (item == null || item.uid <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            int size = item.pageSize <= 0 ? 10 : item.pageSize;
            // The count query reuses args, and it uses only @uid.
            var args = new { item.uid, skip = (Math.Max(item.pageIndex, 1) - 1) * size, size };
            var list = SqlHelper.GetList<lsfDouXiaohao>("select * from jdzj_douxiaohao where cxljdzj_uid=@uid order by cxljdzj_id desc limit @skip,@size", args);
            if (list.Count <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30002, "未查到数据");
            }
            var d = LsfUserBasicInfoBll.Ret(10001, "ok", "dataList", list);
            d.Add("count", SqlHelper.ScalarInt("select count(*) from jdzj_douxiaohao where cxljdzj_uid=@uid", args));
            return d;
        }

        /// <summary>
        /// 我的剩余点数（加密参数 {uid}）
        /// </summary>
        public object GetDouCount(ParaEncrypt obj)
        {
            var item = Para(obj);
            if (item == null || item.uid <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            var m = Vip(item.uid);
            // The bean balance is returned as the msg string, not in a data field.
            return m == null ? LsfUserBasicInfoBll.Ret(30002, "未查到账户信息") : LsfUserBasicInfoBll.Ret(10001, m.dou.ToString());
        }

        /// <summary>
        /// 给定点数可兑换的产品
        /// </summary>
        public object GetProductByDou(lsfUserVip item)
        {
            if (item == null || item.dou <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // Only products that cost beans and cost no more than the given amount are listed,
            // most expensive first.
            var list = SqlHelper.GetList<lsfProduct>("select * from jdzj_product where cxljdzj_dou>0 and cxljdzj_dou<=@dou order by cxljdzj_dou desc", new { item.dou });
            return list.Count <= 0 ? LsfUserBasicInfoBll.Ret(30002, "未查到数据") : LsfUserBasicInfoBll.Ret(10001, "ok", "dataList", list);
        }

        /// <summary>
        /// 当前登录用户的视频面试余额
        /// </summary>
        public object GetShipinMianshiXianzhiInfo()
        {
            var m = Vip(LoginUid());
            // Without a login the uid is 0, Vip returns null and the result is 30002.
            return m == null ? LsfUserBasicInfoBll.Ret(30002, "未查到账户信息") : LsfUserBasicInfoBll.Ret(10001, m.shipin.ToString());
        }

        /// <summary>
        /// 我消耗的点数合计（uid）
        /// </summary>
        public object GetDouCountOfH5(lsfUserVip item)
        {
            if (item == null || item.uid <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // coalesce turns an empty sum into 0, so a user with no records gets "0".
            int n = SqlHelper.ScalarInt("select coalesce(sum(cxljdzj_num),0) from jdzj_douxiaohao where cxljdzj_uid=@uid", new { item.uid });
            return LsfUserBasicInfoBll.Ret(10001, n.ToString());
        }

        /// <summary>
        /// This shared helper checks the uid, loads the account with Vip, and returns the field
        /// chosen by pick as the msg string.
        /// </summary>
        private static Dictionary<string, object> Count(lsfUserVip item, Func<lsfUserVip, int> pick)
        {
            if (item == null || item.uid <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            var m = Vip(item.uid);
            return m == null ? LsfUserBasicInfoBll.Ret(30002, "未查到账户信息") : LsfUserBasicInfoBll.Ret(10001, pick(m).ToString());
        }

        /// <summary>
        /// 会员档的默认沟通人数（h5）
        /// </summary>
        public object GetjobCallCountOfH5(lsfUserVip item)
        {
            return Count(item, m => m.goutong);
        }

        /// <summary>
        /// 会员档的每日默认通话次数
        /// </summary>
        public object GetjobCallCount(lsfUserVip item)
        {
            return Count(item, m => m.callcount);
        }

        /// <summary>
        /// 今日剩余通话次数
        /// </summary>
        public object GetjobCallSurplusCount(lsfUserVip item)
        {
            // callsurplus is computed in VipSel from today's usage only.
            return Count(item, m => m.callsurplus);
        }

        /// <summary>
        /// 短信余额：无此用户 30001，无账户信息 30002
        /// </summary>
        public object GetSmsCount(lsfUserVip item)
        {
            int uid = item == null ? 0 : item.uid;
            // The user is checked first, so 30001 means the user is missing. 30002 means the user
            // exists but has no account data.
            if (SqlHelper.ScalarInt("select count(*) from jdzj_user where cxljdzj_id=@uid", new { uid }) <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "数据库中无此账户");
            }
            var vip = Vip(uid);
            // The extra count is needed because Vip still returns a free-tier row for a user
            // without a uservip row; without it such a user would get a balance instead of 30002.
            if (vip == null || SqlHelper.ScalarInt("select count(*) from jdzj_uservip where cxljdzj_uid=@uid", new { uid }) <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30002, "未查到账户信息");
            }
            return LsfUserBasicInfoBll.Ret(10001, vip.smscount.ToString());
        }

        /// <summary>
        /// 用户当前的会员等级
        /// </summary>
        public object GetUserVipInfoV2(lsfUserVip item)
        {
            if (item == null || item.uid <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            return VipRet(Vip(item.uid));
        }

        /// <summary>
        /// 当前登录用户是否可以发布新的校招：VIP 在有效期内不限，否则只可发布 FreeXiaozhaoCount 条
        /// </summary>
        public Dictionary<string, object> CanOrNotPublishMyXiaozhao()
        {
            var args = new { GenerateToken.GetTokenModel("").id, free = FreeXiaozhaoCount };
            bool vip = SqlHelper.ScalarInt("select count(*) from jdzj_company where cxljdzj_uid=@id and cxljdzj_isvip=1 and cxljdzj_vipenddate>now()", args) > 0;
            // A VIP with a future end date is allowed without counting. Otherwise, posts with lx 5
            // are counted. With a limit of 1, a user who has never posted may post once.
            if (vip || SqlHelper.ScalarInt("select count(*) from jdzj_news where cxljdzj_uid=@id and cxljdzj_lx=5", args) < FreeXiaozhaoCount)
            {
                return new Dictionary<string, object> { { "status", 10001 }, { "msg", "ok" } };
            }
            return new Dictionary<string, object> { { "status", 30002 }, { "msg", "非VIP只能发布" + FreeXiaozhaoCount + "条校招，开通VIP后可继续发布" } };
        }
    }
}
