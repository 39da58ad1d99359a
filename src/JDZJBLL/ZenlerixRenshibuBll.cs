/*
 * Picks one customer-service row from jdzj_renshibu for the logged-in user, so a user id keeps
 * mapping to the same agent while the agent count stays the same. GetSelectV2 narrows by lx;
 * GetSelect and a null item use lx 0, which matches all rows.
 */
using System.Collections.Generic;
using JDZJDAL;
using JALLARAModel;

namespace JDZJBLL
{
    /// <summary>
    /// 人事部客服业务：按登录用户分配专属客服
    /// </summary>
    public class ZenlerixRenshibuBll
    {
        /// <summary>
        /// 当前登录用户的专属客服
        /// </summary>
        public Dictionary<string, object> GetSelect()
        {
            return Select(0);
        }

        /// <summary>
        /// 当前登录用户的专属客服 v2：按 lx（1个人 2企业）取对应客服
        /// </summary>
        public Dictionary<string, object> GetSelectV2(zenlerixKefu item)
        {
            return Select(item == null ? 0 : item.lx);
        }

        /// <summary>
        /// 客服按用户 id 轮流分配：取第 (uid % 客服数) 个
        /// </summary>
        private static Dictionary<string, object> Select(int lx)
        {
            var user = ZenlerixAuthHelp.GenerateToken.GetTokenModel("");
            int count = SqlHelper.ScalarInt("select count(*) from jdzj_renshibu where (@lx=0 or cxljdzj_lx=@lx)", new { lx });
            if (count <= 0)
            {
                return new Dictionary<string, object> { { "status", 30001 }, { "msg", "未查到数据" } };
            }
            // For example, uid 7 with 3 agents gives skip 1, which is the second row by id; the
            // empty check above keeps the modulo away from zero.
            var kefu = SqlHelper.GetModel<zenlerixKefu>("select * from jdzj_renshibu where (@lx=0 or cxljdzj_lx=@lx) order by cxljdzj_id limit @skip,1", new { lx, skip = user.id % count });
            return new Dictionary<string, object> { { "status", 10001 }, { "msg", "ok" }, { "data", kefu } };
        }
    }
}
