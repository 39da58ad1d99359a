/*
 * Reads rows from jdzj_professional through SqlHelper: one query returns every child of a parent
 * id in id order, the other returns a filtered page with the newest dates first.
 */
using System.Collections.Generic;
using JDZJDAL;
using JALLARAModel;

namespace JDZJBLL
{
    /// <summary>
    /// 专业业务
    /// </summary>
    public class ZenlerixProfessionalBll
    {
        /// <summary>
        /// 专业列表：上级 pid 下的专业（0 为大类）
        /// </summary>
        public List<zenlerixProfessional> GetList(zenlerixProfessional item)
        {
            return SqlHelper.GetList<zenlerixProfessional>("select * from jdzj_professional where cxljdzj_pid=@pid order by cxljdzj_id", new { item.pid });
        }

        /// <summary>
        /// 专业分页列表：最近添加或更新的在前，name 不为空时按名称模糊查找
        /// </summary>
        public List<zenlerixProfessional> GetProfessionalListByPage(zenlerixProfessional item)
        {
            // Paging of 0 or less falls back to page 1 of 10. Page 2 with size 10 gives skip
            // (2-1)*10=10, so the limit clause returns rows 11 to 20. A null name becomes "", and
            // the @name='' test then turns the name filter off.
            int pageIndex = item.pageIndex <= 0 ? 1 : item.pageIndex;
            int pageSize = item.pageSize <= 0 ? 10 : item.pageSize;
            return SqlHelper.GetList<zenlerixProfessional>("select * from jdzj_professional where (@name='' or cxljdzj_name like concat('%',@name,'%')) order by cxljdzj_date desc,cxljdzj_id desc limit @skip,@size",
                new { name = item.name ?? "", skip = (pageIndex - 1) * pageSize, size = pageSize });
        }
    }
}
