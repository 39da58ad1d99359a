/*
 * Answers two scheduling questions about topped keywords, counting only active bookings (state 1).
 * One is when a new booking for a location, city and keyword can start. The other is which cities
 * already have one running or scheduled.
 */
using System;
using JDZJDAL;
using JDZJModel;

namespace JDZJBLL
{
    /// <summary>
    /// 置顶关键词：可开始置顶的日期、关键词正在置顶的城市
    /// </summary>
    public class LsfReleaseJobTopInfoBll
    {
        /// <summary>
        /// 某位置、城市、关键词最早可开始置顶的日期（同一关键词同时只置顶一个职位）
        /// </summary>
        public string GetKeySdate(int location, int city, string key, DateTime sdate, int days)
        {
            // Takes the latest end date among active bookings of the slot that end on or after the
            // requested start; if there are none, the requested start is free. E.g. if a booking
            // ends two days after the requested start, the new run starts the day after that end.
            var edate = SqlHelper.Scalar("select max(cxljdzj_edate) from jdzj_releasejobtop where cxljdzj_state=1 and cxljdzj_location=@location and cxljdzj_city=@city and cxljdzj_key=@key and cxljdzj_edate>=@sdate",
                new { location, city, key, sdate });
            return (edate == null ? sdate : Convert.ToDateTime(edate).AddDays(1)).ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// 关键词正在置顶（或已排期）的城市
        /// </summary>
        public ReleaseJobTopInfoResult GetJobTopCityList(lsfReleaseJobTopInfo item)
        {
            if (item == null || string.IsNullOrWhiteSpace(item.key))
            {
                return new ReleaseJobTopInfoResult { status = 30001, msg = "未填写置顶关键词" };
            }
            // Only bookings ending today or later are listed. The left join keeps a city even
            // without an area row, leaving its name null.
            var list = SqlHelper.GetList<lsfReleaseJobTopInfo>("select distinct t.cxljdzj_city,a.cxljdzj_name as cxljdzj_cityname,t.cxljdzj_key,t.cxljdzj_location from jdzj_releasejobtop t left join jdzj_area a on a.cxljdzj_id=t.cxljdzj_city "
                + "where t.cxljdzj_state=1 and t.cxljdzj_key=@key and t.cxljdzj_location=@location and t.cxljdzj_edate>=curdate() order by t.cxljdzj_city", new { key = item.key.Trim(), item.location });
            if (list.Count <= 0)
            {
                return new ReleaseJobTopInfoResult { status = 30002, msg = "未查到数据" };
            }
            return new ReleaseJobTopInfoResult { status = 10001, msg = "ok", dataList = list };
        }
    }
}
