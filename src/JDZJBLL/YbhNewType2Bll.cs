/*
 * Lists news channels and stores each user's ordered channel subscriptions in jdzj_unewtype. Both
 * list methods pass their result through ListResult, which turns an empty list into 30002. Saving
 * deletes the user's existing subscriptions and then inserts the given ids in order.
 */
using System.Collections.Generic;
using JDZJDAL;
using JDZJModel;
using LsfComm;

namespace JDZJBLL
{
    /// <summary>
    /// 资讯频道与用户的频道订阅
    /// </summary>
    public class YbhNewType2Bll
    {
        private static NewTypeResult ListResult(List<lsfNewType> list)
        {
            return list.Count == 0 ? new NewTypeResult { status = 30002, msg = "返回数据为空" } : new NewTypeResult { status = 10001, msg = "ok", dataList = list };
        }

        /// <summary>
        /// 默认频道列表
        /// </summary>
        public NewTypeResult GetList()
        {
            // Channels come from LsfNewTypeBll.ListOf(3) and are filtered in memory to those with
            // isdefault equal to 1.
            return ListResult(LsfNewTypeBll.ListOf(3).FindAll(t => t.isdefault == 1));
        }

        /// <summary>
        /// 用户订阅的频道（按保存的顺序）
        /// </summary>
        public NewTypeResult GetListByUID(ParaUNewType item)
        {
            if (item == null || item.uid <= 0)
            {
                return new NewTypeResult { status = 30001, msg = "参数有误" };
            }
            // The join drops subscriptions whose channel row no longer exists, and the rows come
            // back in the stored sort order.
            return ListResult(SqlHelper.GetList<lsfNewType>("select t.* from jdzj_unewtype u join jdzj_newtype t on t.cxljdzj_id=u.cxljdzj_tid where u.cxljdzj_uid=@uid order by u.cxljdzj_sort", new { item.uid }));
        }

        /// <summary>
        /// 保存频道订阅：ids 按顺序，只保存存在的频道
        /// </summary>
        public Result SaveOrderedList(ParaUNewTypeSave item)
        {
            if (item == null || item.uid <= 0 || string.IsNullOrWhiteSpace(item.ids))
            {
                return new Result { status = 30001, msg = "参数有误" };
            }
            // The old set is removed first, so the call replaces the list rather than merging into
            // it; if no id matches, the user is left with no subscriptions and success is still
            // returned.
            SqlHelper.Execute("delete from jdzj_unewtype where cxljdzj_uid=@uid", new { item.uid });
            int sort = 0;
            foreach (var s in item.ids.Split(','))
            {
                // The insert selects from jdzj_newtype, so an id that is not a channel with lx 3
                // inserts nothing and sort does not advance. Ids "4,99,7" with 99 missing store 4
                // at sort 0 and 7 at sort 1.
                sort += SqlHelper.Execute("insert into jdzj_unewtype (cxljdzj_uid,cxljdzj_tid,cxljdzj_sort) select @uid,cxljdzj_id,@sort from jdzj_newtype where cxljdzj_id=@tid and cxljdzj_lx=3",
                    new { item.uid, sort, tid = dataConversion.FormateInt(s, 0) });
            }
            return new Result { status = 10001, msg = "保存成功" };
        }
    }
}
