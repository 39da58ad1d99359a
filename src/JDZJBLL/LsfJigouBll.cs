/*
 * Returns a page of training institutions as a status dictionary. It filters by area and name,
 * using the same where clause for both the total count and the page rows.
 */
using System.Collections.Generic;
using JDZJDAL;
using JDZJModel;

namespace JDZJBLL
{
    /// <summary>
    /// 培训机构
    /// </summary>
    public class LsfJigouBll
    {
        /// <summary>
        /// 机构分页列表（areaid 大于 0 时限定地区，name 模糊查找）
        /// </summary>
        public object GetJigouListByPage(lsfjigou item)
        {
            if (item == null)
            {
                return new Dictionary<string, object> { { "status", 30001 }, { "msg", "参数有误" } };
            }
            // A page index or size of 0 or less falls back to 1 or 10.
            int pageIndex = item.pageIndex <= 0 ? 1 : item.pageIndex, pageSize = item.pageSize <= 0 ? 10 : item.pageSize;
            var args = new { item.areaid, name = item.name ?? "", skip = (pageIndex - 1) * pageSize, size = pageSize };
            // An areaid of 0 or an empty name switches off the matching filter, so a request with
            // neither set lists every institution.
            const string where = " from jdzj_jigou where (@areaid=0 or cxljdzj_areaid=@areaid) and (@name='' or cxljdzj_name like concat('%',@name,'%'))";
            int count = SqlHelper.ScalarInt("select count(*)" + where, args);
            var list = SqlHelper.GetList<lsfjigou>("select *" + where + " order by cxljdzj_id desc limit @skip,@size", args);
            // count is the total across all pages. An empty page returns 30002 even when count is
            // positive, for example when pageIndex is past the last page.
            if (list.Count == 0)
            {
                return new Dictionary<string, object> { { "status", 30002 }, { "msg", "返回数据为空" } };
            }
            return new Dictionary<string, object> { { "status", 10001 }, { "msg", "ok" }, { "dataList", list }, { "count", count } };
        }
    }
}
