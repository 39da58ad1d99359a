/*
 * Handles a video-interview callback whose values are read straight from the current HTTP request.
 * It validates the two ids and stores a new record when a video address is present. It then
 * returns every stored record for that uid and cuid pair, newest first, so a call without video
 * acts as a plain lookup.
 */
using System.Collections.Generic;
using System.Web;
using JDZJDAL;
using LsfComm;

namespace JDZJBLL
{
    /// <summary>
    /// 视频面试
    /// </summary>
    public class LsfShipinMianshiBll
    {
        /// <summary>
        /// 视频面试回调：请求中的 uid（个人）、cuid（企业）与录像地址 video；有 video 时记录下来，返回这两人的视频面试记录
        /// </summary>
        public Dictionary<string, object> BackYinShipin()
        {
            var req = HttpContext.Current.Request;
            int uid = dataConversion.FormateInt(req["uid"], 0), cuid = dataConversion.FormateInt(req["cuid"], 0);
            if (uid <= 0 || cuid <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            if (!string.IsNullOrEmpty(req["video"]))
            {
                SqlHelper.Insert("insert into jdzj_shipinmianshi (cxljdzj_uid,cxljdzj_cuid,cxljdzj_video) values (@uid,@cuid,@video)", new { uid, cuid, video = req["video"] });
            }
            var list = new List<Dictionary<string, object>>();
            // Values are read by ordinal, so the select must keep the order id, video, addtime;
            // the time is formatted as yyyy-MM-dd HH:mm:ss.
            using (var dr = SqlHelper.Reader("select cxljdzj_id,cxljdzj_video,cxljdzj_addtime from jdzj_shipinmianshi where cxljdzj_uid=@uid and cxljdzj_cuid=@cuid order by cxljdzj_id desc", new { uid, cuid }))
            {
                while (dr.Read())
                {
                    list.Add(new Dictionary<string, object> { { "id", dr.GetInt32(0) }, { "video", dr.GetString(1) }, { "addtime", dr.GetDateTime(2).ToString("yyyy-MM-dd HH:mm:ss") } });
                }
            }
            // An empty list yields 30002; when video was given, the row just inserted normally
            // makes the list non-empty.
            if (list.Count == 0)
            {
                return LsfUserBasicInfoBll.Ret(30002, "未查到数据");
            }
            var r = LsfUserBasicInfoBll.Ret(10001, "ok");
            r["dataList"] = list;
            return r;
        }
    }
}
