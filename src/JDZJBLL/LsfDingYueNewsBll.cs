/*
 * Reads and updates subscription push messages in jdzj_dingyuenews for one uid: a paged list,
 * total and unread counts, and a mark-as-read update. GetListByPage calls GetCount for the total
 * only after its page query has found rows.
 */
using System.Collections.Generic;
using JDZJDAL;
using JDZJModel;

namespace JDZJBLL
{
    /// <summary>
    /// 订阅推送消息（jdzj_dingyuenews）
    /// </summary>
    public class LsfDingYueNewsBll
    {
        /// <summary>
        /// 用户的推送消息分页，无数据时返回 null
        /// </summary>
        public Dictionary<string, object> GetListByPage(lsfDingYueNews item)
        {
            // Paging is clamped: a pageIndex below 1 becomes 1, and a pageSize outside 1 to 100
            // becomes 10. For example, pageIndex 2 with pageSize 0 gives skip 10 and size 10.
            int p = item.pageIndex <= 0 ? 1 : item.pageIndex;
            int size = item.pageSize <= 0 || item.pageSize > 100 ? 10 : item.pageSize;
            var list = SqlHelper.GetList<lsfDingYueNews>("select * from jdzj_dingyuenews where cxljdzj_uid=@uid order by cxljdzj_addtime desc, cxljdzj_id desc limit @skip,@size",
                new { item.uid, skip = (p - 1) * size, size });
            if (list.Count == 0)
            {
                // An empty page is signalled by null rather than an error dictionary, so callers
                // must handle null.
                return null;
            }
            return new Dictionary<string, object> { { "status", 10001 }, { "msg", "ok" }, { "dataList", list }, { "count", GetCount(item) } };
        }

        /// <summary>
        /// 用户的推送消息数
        /// </summary>
        public int GetCount(lsfDingYueNews item)
        {
            return SqlHelper.ScalarInt("select count(*) from jdzj_dingyuenews where cxljdzj_uid=@uid", new { item.uid });
        }

        /// <summary>
        /// 用户的未读（look）推送消息数
        /// </summary>
        public int GetUnreadDingYueNewsCount(lsfDingYueNews item)
        {
            // Counts rows whose look equals item.look exactly as given, so the caller supplies the
            // value being counted.
            return SqlHelper.ScalarInt("select count(*) from jdzj_dingyuenews where cxljdzj_uid=@uid and cxljdzj_look=@look", new { item.uid, item.look });
        }

        /// <summary>
        /// 标记已读
        /// </summary>
        public int UpdateLook(int id)
        {
            // Matches on id only, not on uid. Returns the number of rows updated.
            return SqlHelper.Execute("update jdzj_dingyuenews set cxljdzj_look=1 where cxljdzj_id=@id", new { id });
        }
    }
}
