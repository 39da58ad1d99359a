/*
 * Adds and deletes the logged-in company's notification emails. Rows are always keyed by the token
 * uid, never by a uid from the request.
 */
using JDZJDAL;
using JDZJModel;

namespace JDZJBLL
{
    /// <summary>
    /// 接收置顶职位通知的邮箱
    /// </summary>
    public class LsfReleaseJobEmailBll
    {
        /// <summary>
        /// 新增登录企业的置顶通知邮箱
        /// </summary>
        public ReleaseJobEmailResult AddReleaseJobEmail(lsfReleaseJobEmail item)
        {
            int uid = LsfAuthHelp.GenerateToken.GetTokenModel("").id;
            // A null item, or an address that fails IsMail, returns 30001.
            if (item == null || !ZenlerixComm.dataValidate.IsMail(item.email))
                return new ReleaseJobEmailResult() { status = 30001, msg = "邮箱格式有误" };
            // The same email under the same uid is rejected. A different uid may still add the
            // same address.
            if (SqlHelper.ScalarInt("select count(*) from jdzj_releasejobemail where cxljdzj_uid=@uid and cxljdzj_email=@email", new { uid, item.email }) > 0)
                return new ReleaseJobEmailResult() { status = 30002, msg = "邮箱已存在" };
            int id = SqlHelper.Insert("insert into jdzj_releasejobemail (cxljdzj_uid,cxljdzj_email) values (@uid,@email)", new { uid, item.email });
            return new ReleaseJobEmailResult() { status = 10001, msg = "添加成功", id = id };
        }

        /// <summary>
        /// 删除登录企业的置顶通知邮箱
        /// </summary>
        public ReleaseJobEmailResult DelReleaseJobEmail(lsfReleaseJobEmail item)
        {
            int uid = LsfAuthHelp.GenerateToken.GetTokenModel("").id;
            if (item == null || item.id <= 0)
                return new ReleaseJobEmailResult() { status = 30001, msg = "参数有误" };
            // Matching the uid prevents deleting another company's row; no match returns 30002.
            if (SqlHelper.Execute("delete from jdzj_releasejobemail where cxljdzj_id=@id and cxljdzj_uid=@uid", new { item.id, uid }) <= 0)
                return new ReleaseJobEmailResult() { status = 30002, msg = "删除失败" };
            return new ReleaseJobEmailResult() { status = 10001, msg = "删除成功", id = item.id };
        }
    }
}
