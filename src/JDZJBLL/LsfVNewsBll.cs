/*
 * Fetches one published news item for the workplace headlines view.
 */
using JDZJDAL;
using JDZJModel;

namespace JDZJBLL
{
    /// <summary>
    /// 职场头条（摘自资讯）
    /// </summary>
    public class LsfVNewsBll
    {
        /// <summary>
        /// 已通过的资讯信息，无则返回 null
        /// </summary>
        public lsfVNews GetNewsInfo(ParaVNews item)
        {
            // Both lx=1 and state=1 must hold, so any other type or status returns null.
            return SqlHelper.GetModel<lsfVNews>("select * from jdzj_news where cxljdzj_id=@id and cxljdzj_lx=1 and cxljdzj_state=1", new { item.id });
        }
    }
}
