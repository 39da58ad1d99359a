/*
 * Prices top placements by joining each discount row (location, type, days, factor) with the daily
 * cash, dou and integral prices of its location. Type is 1 before the user has any active booking
 * and 2 afterwards, as TopType decides. List is shared with LsfReleaseJobTopBll.Check, which asks
 * for one exact days value.
 */
using System.Collections.Generic;
using JDZJDAL;
using JDZJModel;
using LsfComm;

namespace JDZJBLL
{
    /// <summary>
    /// 置顶天数与折扣（type 1 首次置顶，2 已置顶过），价格按位置的每日价格算
    /// </summary>
    public class LsfReleaseJobTopZhekouBll
    {
        /// <summary>
        /// 位置、类型下的折扣天数，带折后金额、原价、所需点数与积分
        /// </summary>
        internal static List<lsfReleaseJobTopZhekou> List(int location, int type, int days = 0)
        {
            // Each figure is daily price times days times the factor. Cash is rounded to two
            // decimals, dou and integral are rounded up, and yuanjia is undiscounted. E.g. daily
            // 10, 7 days and factor 0.8 give 56.00 against 70, and a daily dou of 3 gives
            // ceil(16.8) = 17. Passing days 0 returns every days option.
            return SqlHelper.GetList<lsfReleaseJobTopZhekou>("select z.cxljdzj_id,z.cxljdzj_location,z.cxljdzj_type,z.cxljdzj_days,z.cxljdzj_zhekou,"
                + "round(f.cxljdzj_price*z.cxljdzj_days*z.cxljdzj_zhekou,2) as cxljdzj_price,f.cxljdzj_price*z.cxljdzj_days as cxljdzj_yuanjia,"
                + "ceil(f.cxljdzj_dou*z.cxljdzj_days*z.cxljdzj_zhekou) as cxljdzj_dou,ceil(f.cxljdzj_integral*z.cxljdzj_days*z.cxljdzj_zhekou) as cxljdzj_integral "
                + "from jdzj_releasejobtopzhekou z join jdzj_releasejobtopfee f on f.cxljdzj_location=z.cxljdzj_location "
                + "where z.cxljdzj_location=@location and z.cxljdzj_type=@type and (@days=0 or z.cxljdzj_days=@days) order by z.cxljdzj_days", new { location, type, days });
        }

        /// <summary>
        /// 用户是否已置顶过：2 是，1 首次
        /// </summary>
        internal static int TopType(int uid)
        {
            // Only active bookings count, so a user whose only rows are unpaid online orders is
            // still type 1.
            return SqlHelper.ScalarInt("select count(*) from jdzj_releasejobtop where cxljdzj_uid=@uid and cxljdzj_state=1", new { uid }) > 0 ? 2 : 1;
        }

        /// <summary>
        /// 折扣天数列表，无数据时返回 null
        /// </summary>
        public ReleaseJobTopZhekouResult GetZhekouDaysList(int uid, int type, int location)
        {
            var list = List(location, type);
            return list.Count <= 0 ? null : new ReleaseJobTopZhekouResult { status = 10001, msg = "ok", dataList = list };
        }

        /// <summary>
        /// 登录企业在某位置的折扣天数（加密参数 {location}），按是否已置顶过取首次或续置顶折扣
        /// </summary>
        public Dictionary<string, object> GetZhekouDaysListV2(ParaEncrypt obj)
        {
            var item = obj == null || string.IsNullOrEmpty(obj.data) ? null : AESOperator.DecryptJson<lsfReleaseJobTopZhekou>(obj.data);
            // Location 0 passes; only a failed decrypt or a negative location is rejected.
            if (item == null || item.location < 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            int type = TopType(LsfUserVipBll.LoginUid());
            var list = List(item.location, type);
            if (list.Count <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30002, "未查到数据");
            }
            var d = LsfUserBasicInfoBll.Ret(10001, "ok", "dataList", list);
            // Type is returned so the client knows whether first-time or repeat prices were used.
            d.Add("type", type);
            return d;
        }
    }
}
