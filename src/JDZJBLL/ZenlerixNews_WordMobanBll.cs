/*
 * Returns all promotional templates from jdzj_news_wordmoban, ordered by their sort value and then
 * by id, with no filtering or paging.
 */
using System.Collections.Generic;
using JALLARAModel;
using JDZJDAL;

namespace JDZJBLL
{
    /// <summary>
    /// 宣传模板
    /// </summary>
    public class ZenlerixNews_WordMobanBll
    {
        /// <summary>
        /// 宣传模板列表
        /// </summary>
        public List<zenlerixNews_WordMoban> GetNewsWordMoban()
        {
            return SqlHelper.GetList<zenlerixNews_WordMoban>("select * from jdzj_news_wordmoban order by cxljdzj_sort,cxljdzj_id");
        }
    }
}
