using JALLARAModel;
using JDZJDAL;

namespace JDZJBLL
{
    /// <summary>
    /// 企业
    /// </summary>
    public class ZenlerixCompanyBll
    {
        /// <summary>
        /// 企业账号开通信息条数
        /// </summary>
        public int CheckCompanyAccountBasicInfo(int uid)
        {
            return SqlHelper.ScalarInt("select count(*) from jdzj_company where cxljdzj_uid=@uid", new { uid });
        }

        /// <summary>
        /// 开通企业账号（企业信息行），返回新 id
        /// </summary>
        public int AddCompanyAccountBasicInfo(int uid)
        {
            return SqlHelper.Insert("insert into jdzj_company (cxljdzj_uid,cxljdzj_phone) select cxljdzj_id,cxljdzj_mobile from jdzj_user where cxljdzj_id=@uid", new { uid });
        }

        /// <summary>
        /// 用户的企业信息，未开通时为空对象
        /// </summary>
        public zenlerixCompany GetCompany(int uid)
        {
            return SqlHelper.GetModel<zenlerixCompany>("select * from jdzj_company where cxljdzj_uid=@uid", new { uid }) ?? new zenlerixCompany();
        }
    }
}
