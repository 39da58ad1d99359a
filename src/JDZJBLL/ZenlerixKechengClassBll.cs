/*
 * Pages through the course categories whose parent is pid, ordered by sort value then id, and
 * returns the page together with the total.
 */
using System.Collections.Generic;
using JALLARAModel;
using JDZJDAL;

namespace JDZJBLL
{
    /// <summary>
    /// 课程分类
    /// </summary>
    public class ZenlerixKechengClassBll
    {
        /// <summary>
        /// 分页课程分类（pid 下的子分类）
        /// </summary>
        public KechengResult GetkechengClassListByPage(ParaKechengClass item)
        {
            if (item == null)
            {
                return new KechengResult { status = 30001, msg = "参数有误" };
            }
            // Page index and size default to 1 and 10. Index 3 with size 10 gives skip 20.
            int pageIndex = item.pageIndex <= 0 ? 1 : item.pageIndex, pageSize = item.pageSize <= 0 ? 10 : item.pageSize;
            var args = new { item.pid, skip = (pageIndex - 1) * pageSize, size = pageSize };
            int count = SqlHelper.ScalarInt("select count(*) from jdzj_kechengclass where cxljdzj_pid=@pid", args);
            var list = SqlHelper.GetList<zenlerixKechengClass>("select * from jdzj_kechengclass where cxljdzj_pid=@pid order by cxljdzj_sort,cxljdzj_id limit @skip,@size", args);
            // An empty page returns 30002 even when count is above zero.
            return list.Count == 0 ? new KechengResult { status = 30002, msg = "返回数据为空" } : new KechengResult { status = 10001, msg = "ok", list = list, count = count };
        }
    }
}
