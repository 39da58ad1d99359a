using System.Collections.Generic;
using JDZJDAL;
using JDZJModel;

namespace JDZJBLL
{
    /// <summary>
    /// 资讯分类
    /// </summary>
    public class LsfNewTypeBll
    {
        /// <summary>
        /// 某区的分类（lx：1 顶部、2 底部、3 频道）
        /// </summary>
        internal static List<lsfNewType> ListOf(int lx)
        {
            return SqlHelper.GetList<lsfNewType>("select * from jdzj_newtype where cxljdzj_lx=@lx order by cxljdzj_sort,cxljdzj_id", new { lx });
        }

        /// <summary>
        /// 顶部分类区
        /// </summary>
        public List<lsfNewType> GetSelectList()
        {
            return ListOf(1);
        }

        /// <summary>
        /// 底部分类区
        /// </summary>
        public List<lsfNewType> GetSelectList2()
        {
            return ListOf(2);
        }
    }
}
