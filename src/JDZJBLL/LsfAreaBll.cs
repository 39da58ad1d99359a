/*
 * Reads rows from jdzj_area and shapes them for callers. It can return the children of a parent, a
 * single row by exact name, or type-2 rows found by partial name, flagged by cxljdzj_xiaozhao, or
 * grouped by cxljdzj_py. Each method runs one independent query and shares no state. The
 * result-returning methods answer with status 10001 and the rows, or with a 30001 reply when
 * nothing is found; Empty builds that reply in dictionary form.
 */
using System.Collections.Generic;
using System.Linq;
using JDZJDAL;
using JDZJModel;

namespace JDZJBLL
{
    /// <summary>
    /// 地区业务
    /// </summary>
    public class LsfAreaBll
    {
        /// <summary>
        /// 地区列表：上级 pid 下的地区，type 大于 0 时只取该级别
        /// </summary>
        public List<lsfArea> GetList(int type, int pid)
        {
            // Passing type 0 makes @type=0 true, so every level under pid is returned. For
            // example, GetList(0, 5) lists all children of 5, while GetList(2, 5) lists only the
            // type-2 children.
            return SqlHelper.GetList<lsfArea>("select * from jdzj_area where cxljdzj_pid=@pid and (@type=0 or cxljdzj_type=@type) order by cxljdzj_id", new { type, pid });
        }

        /// <summary>
        /// 根据名称获取地区
        /// </summary>
        public lsfArea GetSelectByName(ParaArea item)
        {
            // When several rows share the name, ordering by cxljdzj_type with limit 1 picks the
            // one with the lowest type value.
            return SqlHelper.GetModel<lsfArea>("select * from jdzj_area where cxljdzj_name=@name order by cxljdzj_type limit 1", new { item.name });
        }

        /// <summary>
        /// 按名称模糊查找城市
        /// </summary>
        public AreaResult GetCityListLikeName(ParaArea item)
        {
            // A blank name and an empty match both get status 30001; only msg tells them apart.
            if (string.IsNullOrWhiteSpace(item.name))
            {
                return new AreaResult { status = 30001, msg = "参数有误" };
            }
            var list = SqlHelper.GetList<lsfArea>("select * from jdzj_area where cxljdzj_type=2 and cxljdzj_name like concat('%',@name,'%') order by cxljdzj_py,cxljdzj_id", new { name = item.name.Trim() });
            if (list.Count <= 0)
            {
                return new AreaResult { status = 30001, msg = "未查到数据" };
            }
            return new AreaResult { status = 10001, msg = "ok", dataList = list };
        }

        /// <summary>
        /// 校招城市列表
        /// </summary>
        public object GetXiaozhaoAreaList()
        {
            var list = SqlHelper.GetList<lsfArea>("select * from jdzj_area where cxljdzj_type=2 and cxljdzj_xiaozhao=1 order by cxljdzj_py,cxljdzj_id");
            return list.Count <= 0 ? Empty() : new Dictionary<string, object> { { "status", 10001 }, { "msg", "ok" }, { "dataList", list } };
        }

        /// <summary>
        /// 城市列表：按拼音首字母分组
        /// </summary>
        public object GetList1()
        {
            var list = SqlHelper.GetList<lsfArea>("select * from jdzj_area where cxljdzj_type=2 order by cxljdzj_py,cxljdzj_id");
            if (list.Count <= 0)
            {
                return Empty();
            }
            // GroupBy keeps groups in first-appearance order, and the query already sorts by
            // cxljdzj_py and then id. So groups come out in py order, with cities in id order
            // inside each group.
            var groups = list.GroupBy(a => a.py).Select(g => new { py = g.Key, cityList = g.ToList() }).ToList();
            return new Dictionary<string, object> { { "status", 10001 }, { "msg", "ok" }, { "dataList", groups } };
        }

        private static Dictionary<string, object> Empty()
        {
            return new Dictionary<string, object> { { "status", 30001 }, { "msg", "未查到数据" } };
        }
    }
}
