/*
 * Records a user's claim on a company account as a pending row (status 0). It first resolves the
 * company by id or exact name and refuses a second pending claim for the same user and company.
 */
using System.Collections.Generic;
using JDZJDAL;
using JDZJModel;
using LsfComm;

namespace JDZJBLL
{
    /// <summary>
    /// HR 认领企业账号
    /// </summary>
    public class LsfRenlingBll
    {
        /// <summary>
        /// 提交认领（加密参数：uid、cid 企业 id 或 name 企业名称、mobile），待审核
        /// </summary>
        public Dictionary<string, object> AddRenling(ParaEncrypt obj)
        {
            var m = obj == null ? null : AESOperator.DecryptJson<lsfRenling>(obj.data);
            if (m == null || m.uid <= 0 || (m.cid <= 0 && string.IsNullOrEmpty(m.name)))
            {
                return new Dictionary<string, object> { { "status", 30001 }, { "msg", "参数有误" } };
            }
            // A positive cid wins over name; whichever lookup runs, a result of 0 or less is
            // treated as no such company.
            m.cid = SqlHelper.ScalarInt("select cxljdzj_id from jdzj_company where " + (m.cid > 0 ? "cxljdzj_id=@cid" : "cxljdzj_name=@name") + " limit 1", new { m.cid, m.name });
            if (m.cid <= 0)
            {
                return new Dictionary<string, object> { { "status", 30002 }, { "msg", "企业不存在" } };
            }
            // Only pending claims block a resubmission, so a user can claim the same company again
            // once the earlier claim leaves status 0.
            if (SqlHelper.ScalarInt("select count(*) from jdzj_renling where cxljdzj_uid=@uid and cxljdzj_cid=@cid and cxljdzj_status=0", new { m.uid, m.cid }) > 0)
            {
                return new Dictionary<string, object> { { "status", 30003 }, { "msg", "已提交认领，请等待审核" } };
            }
            // A missing name or mobile is stored as an empty string.
            var id = SqlHelper.Insert("insert into jdzj_renling (cxljdzj_uid,cxljdzj_cid,cxljdzj_name,cxljdzj_mobile) values (@uid,@cid,ifnull(@name,''),ifnull(@mobile,''))", m);
            return new Dictionary<string, object> { { "status", 10001 }, { "msg", "提交成功" }, { "id", id } };
        }
    }
}
