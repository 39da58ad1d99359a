using JDZJDAL;

namespace JDZJBLL
{
    /// <summary>
    /// 用户 VIP 信息
    /// </summary>
    public class ZenlerixUserVipBll
    {
        /// <summary>
        /// VIP 信息条数
        /// </summary>
        public int CheckedVIPInfo(int uid)
        {
            return SqlHelper.ScalarInt("select count(*) from jdzj_uservip where cxljdzj_uid=@uid", new { uid });
        }

        /// <summary>
        /// 添加 VIP 信息，返回新 id
        /// </summary>
        public int AddVIPInfo(int uid)
        {
            return SqlHelper.Insert("insert into jdzj_uservip (cxljdzj_uid) values (@uid)", new { uid });
        }

        /// <summary>
        /// 增加企业积分
        /// </summary>
        public int AddCompanyVIPIntegral(int uid, int integral)
        {
            return SqlHelper.Execute("update jdzj_uservip set cxljdzj_integral=cxljdzj_integral+@integral where cxljdzj_uid=@uid", new { uid, integral });
        }
    }
}
