/*
 * Lists every promotional image row from jdzj_job, ordered by its sort value and then by id.
 */
using System.Collections.Generic;
using JALLARAModel;
using JDZJDAL;

namespace JDZJBLL
{
    /// <summary>
    /// 企业宣传图片
    /// </summary>
    public class ZenlerixJobBll
    {
        /// <summary>
        /// 宣传图片列表
        /// </summary>
        public List<zenlerixJob> GetCompanyPic()
        {
            return SqlHelper.GetList<zenlerixJob>("select * from jdzj_job order by cxljdzj_sort,cxljdzj_id");
        }
    }
}
