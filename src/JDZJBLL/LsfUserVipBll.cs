using System.Collections.Generic;
using JDZJDAL;
using LsfAuthHelp;

namespace JDZJBLL
{
    /// <summary>
    /// 用户 VIP（Lsf）
    /// </summary>
    public class LsfUserVipBll
    {
        /// <summary>
        /// 非 VIP 企业可免费发布的校招条数
        /// </summary>
        private const int FreeXiaozhaoCount = 1;

        /// <summary>
        /// 当前登录用户是否可以发布新的校招：VIP 在有效期内不限，否则只可发布 FreeXiaozhaoCount 条
        /// </summary>
        public Dictionary<string, object> CanOrNotPublishMyXiaozhao()
        {
            var args = new { GenerateToken.GetTokenModel("").id, free = FreeXiaozhaoCount };
            bool vip = SqlHelper.ScalarInt("select count(*) from jdzj_company where cxljdzj_uid=@id and cxljdzj_isvip=1 and cxljdzj_vipenddate>now()", args) > 0;
            if (vip || SqlHelper.ScalarInt("select count(*) from jdzj_news where cxljdzj_uid=@id and cxljdzj_lx=5", args) < FreeXiaozhaoCount)
            {
                return new Dictionary<string, object> { { "status", 10001 }, { "msg", "ok" } };
            }
            return new Dictionary<string, object> { { "status", 30002 }, { "msg", "非VIP只能发布" + FreeXiaozhaoCount + "条校招，开通VIP后可继续发布" } };
        }
    }
}
