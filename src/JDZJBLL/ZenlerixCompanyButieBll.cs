/*
 * Stores, bulk-deletes and lists an enterprise's recruitment subsidies in the jdzj_companybutie
 * table. Insert writes through CompanyItemSql, while DeleteMore and GetList build their own SQL.
 * Each method returns status 10001 on success, 30001 for unusable input and 30002 when nothing
 * matched.
 */
using System.Collections.Generic;
using System.Linq;
using JALLARAModel;
using JDZJDAL;

namespace JDZJBLL
{
    /// <summary>
    /// 企业招聘补贴
    /// </summary>
    public class ZenlerixCompanyButieBll
    {
        /// <summary>
        /// 发布补贴
        /// </summary>
        public CompanyButieResult Insert(zenlerixCompanyButie item)
        {
            if (item == null || item.uid <= 0 || string.IsNullOrEmpty(item.title) || item.money <= 0)
            {
                return new CompanyButieResult { status = 30001, msg = "参数有误" };
            }
            // The id returned by the insert is written back onto item, so the caller receives it
            // in data.
            item.id = CompanyItemSql.Add("jdzj_companybutie", new[] { "title", "money", "content" }, item);
            return new CompanyButieResult { status = 10001, msg = "ok", data = item };
        }

        /// <summary>
        /// 批量删除补贴：ids 为逗号分隔的 id（msg 为删除条数）
        /// </summary>
        public Result DeleteMore(zenlerixCompanyButie item)
        {
            int n;
            // Entries that are not integers are dropped. "3,a,5" yields [3,5], and an empty string
            // yields no ids, which the next check rejects.
            var ids = item == null || item.ids == null ? new List<int>() : item.ids.Split(',').Where(x => int.TryParse(x, out n)).Select(int.Parse).ToList();
            if (item == null || item.uid <= 0 || ids.Count == 0)
            {
                return new Result { status = 30001, msg = "参数有误" };
            }
            var args = new Dictionary<string, object> { { "uid", item.uid } };
            for (int i = 0; i < ids.Count; i++)
            {
                args["i" + i] = ids[i];
            }
            // Skip(1) removes the uid key added first, leaving @i0,@i1,… as the IN list. Rows are
            // deleted only when they also belong to uid, so the count in msg can be lower than the
            // number of ids sent.
            var count = SqlHelper.Execute("delete from jdzj_companybutie where cxljdzj_uid=@uid and cxljdzj_id in (" + string.Join(",", args.Keys.Skip(1).Select(k => "@" + k)) + ")", args);
            return count > 0 ? new Result { status = 10001, msg = count.ToString() } : new Result { status = 30002, msg = "未查到数据" };
        }

        /// <summary>
        /// 补贴列表：uid 大于 0 时只列该企业的
        /// </summary>
        public CompanyButieResult GetList(zenlerixCompanyButie item)
        {
            var uid = item == null ? 0 : item.uid;
            // A null item or uid 0 makes @uid=0 true, so every company's subsidies are listed. At
            // most 100 rows come back, newest id first.
            var list = SqlHelper.GetList<zenlerixCompanyButie>("select * from jdzj_companybutie where @uid=0 or cxljdzj_uid=@uid order by cxljdzj_id desc limit 100", new { uid });
            return list.Count == 0 ? new CompanyButieResult { status = 30002, msg = "返回数据为空" } : new CompanyButieResult { status = 10001, msg = "ok", dataList = list, count = list.Count };
        }
    }
}
