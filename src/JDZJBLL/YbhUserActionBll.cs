/*
 * Records user actions into jdzj_useraction and reports the most frequent ones. The three insert
 * methods only turn their input into a list of ParaUserAction and hand it to Save. Save resolves
 * the logged-in user from the token and writes one row per entry. Single inserts and
 * comma-separated batches are dated now, while entries in actionList keep their own date when it
 * parses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JDZJDAL;
using JDZJModel;

namespace JDZJBLL
{
    /// <summary>
    /// 用户动作（行为统计）业务
    /// </summary>
    public class YbhUserActionBll
    {
        /// <summary>
        /// 增加一个动作（当前时间）
        /// </summary>
        public Result InsertAction(ParaUserAction item)
        {
            // Only the action text and objId are copied; the copy has no date, so Save records the
            // current time.
            if (item == null || string.IsNullOrWhiteSpace(item.action))
            {
                return new Result { status = 30001, msg = "参数有误" };
            }
            return Save(new List<ParaUserAction> { new ParaUserAction { action = item.action, objId = item.objId } });
        }

        /// <summary>
        /// 离线数据批量增加动作：actions 为逗号分隔的动作，同一对象 objId，记为当前时间
        /// </summary>
        public Result InsertOffLineActions(ParaUserAction item)
        {
            // Example: actions "play, ,share" gives two entries, play and share, since blank
            // pieces are dropped and trimming happens in Save. A null item or actions string gives
            // an empty list, which Save rejects with 30001.
            var list = item == null || item.actions == null ? new List<ParaUserAction>()
                : item.actions.Split(',').Where(a => a.Trim() != "").Select(a => new ParaUserAction { action = a, objId = item.objId }).ToList();
            return Save(list);
        }

        /// <summary>
        /// 离线数据批量增加动作（2018-3-29更新）：actionList 每项带自己的动作、对象与发生时间
        /// </summary>
        public Result InsertOffLineActions2(ParaUserAction item)
        {
            // Null entries and entries with a blank action are dropped; each surviving entry keeps
            // its own objId and date.
            var list = item == null || item.actionList == null ? new List<ParaUserAction>()
                : item.actionList.Where(a => a != null && !string.IsNullOrWhiteSpace(a.action)).ToList();
            return Save(list);
        }

        /// <summary>
        /// 热门动作：次数最多的前 top 个（默认 10）
        /// </summary>
        public Dictionary<string, object> GetHotListAction(int top)
        {
            // Groups all recorded actions by text and ranks them by count, breaking ties
            // alphabetically; a top of zero or less becomes 10.
            var list = SqlHelper.GetList<lsfUserAction>("select cxljdzj_action,count(*) as cxljdzj_count from jdzj_useraction group by cxljdzj_action order by cxljdzj_count desc,cxljdzj_action limit @top", new { top = top <= 0 ? 10 : top });
            if (list.Count <= 0)
            {
                return new Dictionary<string, object> { { "status", 30001 }, { "msg", "未查到数据" } };
            }
            return new Dictionary<string, object> { { "status", 10001 }, { "msg", "ok" }, { "dataList", list } };
        }

        /// <summary>
        /// 为当前登录用户保存动作；时间无效时记为当前时间
        /// </summary>
        private static Result Save(List<ParaUserAction> list)
        {
            // Every row is written for the user that GetTokenModel returns; with no user or an
            // empty list nothing is written and 30001 comes back.
            var user = LsfAuthHelp.GenerateToken.GetTokenModel("");
            if (user == null || list.Count <= 0)
            {
                return new Result { status = 30001, msg = "参数有误" };
            }
            // Each entry is its own insert statement, so rows written before a failing one stay
            // written.
            foreach (var a in list)
            {
                DateTime date;
                // A missing or unparseable date falls back to DateTime.Now, and the action text is
                // trimmed before storing.
                SqlHelper.Execute("insert into jdzj_useraction (cxljdzj_uid,cxljdzj_action,cxljdzj_objId,cxljdzj_date) values (@uid,@action,@objId,@date)",
                    new { uid = user.id, action = a.action.Trim(), a.objId, date = DateTime.TryParse(a.date, out date) ? date : DateTime.Now });
            }
            return new Result { status = 10001, msg = "ok" };
        }
    }
}
