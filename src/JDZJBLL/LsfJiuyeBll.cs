/*
 * Stores and reads one employment record per user. Both methods take AES-encrypted JSON parameters
 * and answer with a status dictionary. AddJiuye writes the caller's record with an insert that
 * turns into an update on a key conflict. GetJiuyeInfo reads the record for whatever uid the
 * payload names.
 */
using System.Collections.Generic;
using JDZJDAL;
using JDZJModel;
using LsfAuthHelp;
using LsfComm;

namespace JDZJBLL
{
    /// <summary>
    /// 学生就业记录（每人一条）
    /// </summary>
    public class LsfJiuyeBll
    {
        /// <summary>
        /// 登记或更新本人的就业记录（加密参数：company、job、city、salary、jydate）
        /// </summary>
        public Dictionary<string, object> AddJiuye(ParaEncrypt obj)
        {
            // A null wrapper, or a payload that does not decrypt into a model with a company,
            // gives 30001.
            var m = obj == null ? null : AESOperator.DecryptJson<lsfJiuye>(obj.data);
            if (m == null || string.IsNullOrWhiteSpace(m.company))
            {
                return new Dictionary<string, object> { { "status", 30001 }, { "msg", "参数有误" } };
            }
            // The uid is the id from the current token, not from the payload. Null optional fields
            // are stored as empty strings, and on a duplicate key the existing row's fields are
            // overwritten.
            SqlHelper.Execute("insert into jdzj_jiuye (cxljdzj_uid,cxljdzj_company,cxljdzj_job,cxljdzj_city,cxljdzj_salary,cxljdzj_jydate) values (@uid,@company,@job,@city,@salary,@jydate)"
                + " on duplicate key update cxljdzj_company=@company,cxljdzj_job=@job,cxljdzj_city=@city,cxljdzj_salary=@salary,cxljdzj_jydate=@jydate",
                new { m.company, job = m.job ?? "", city = m.city ?? "", salary = m.salary ?? "", jydate = m.jydate ?? "", uid = GenerateToken.GetTokenModel("").id });
            return new Dictionary<string, object> { { "status", 10001 }, { "msg", "ok" } };
        }

        /// <summary>
        /// 某学生（加密参数 uid）的就业记录
        /// </summary>
        public Dictionary<string, object> GetJiuyeInfo(ParaEncrypt obj)
        {
            var m = obj == null ? null : AESOperator.DecryptJson<lsfJiuye>(obj.data);
            if (m == null || m.uid <= 0)
            {
                return new Dictionary<string, object> { { "status", 30001 }, { "msg", "参数有误" } };
            }
            // The lookup is by the payload's uid alone, so the result is not limited to the
            // caller's own record.
            var data = SqlHelper.GetModel<lsfJiuye>("select * from jdzj_jiuye where cxljdzj_uid=@uid", new { m.uid });
            if (data == null)
            {
                return new Dictionary<string, object> { { "status", 30002 }, { "msg", "未查到数据" } };
            }
            return new Dictionary<string, object> { { "status", 10001 }, { "msg", "ok" }, { "data", data } };
        }
    }
}
