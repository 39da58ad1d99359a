/*
 * Inserts a phone-number exchange request and returns the new row id. type is always written as 1,
 * and jsState is taken from the caller.
 */
using JDZJDAL;
using JDZJModel;

namespace JDZJBLL
{
    /// <summary>
    /// 交换手机号请求（jsState：1 待回复 2 同意 3 拒绝）
    /// </summary>
    public class LsfJhMobileWeixin
    {
        /// <summary>
        /// 添加交换手机号请求，返回新 id
        /// </summary>
        public int Insert(lsfJhMobileWeixin m)
        {
            return SqlHelper.Insert("insert into jdzj_jhmobileweixin (cxljdzj_uid,cxljdzj_cuid,cxljdzj_relid,cxljdzj_resid,cxljdzj_jsState,cxljdzj_type) values (@uid,@cuid,@relid,@resid,@jsState,1)",
                new { m.uid, m.cuid, m.relid, m.resid, m.jsState });
        }
    }
}
