/*
 * Toggles the current user's like on a comment and keeps the comment's cxljdzj_zan count in step
 * with the jdzj_newspinglunzan rows.
 */
using JDZJDAL;
using JDZJModel;
using LsfAuthHelp;

namespace JDZJBLL
{
    /// <summary>
    /// 资讯评论点赞
    /// </summary>
    public class LsfNewsPinglunZanBll
    {
        /// <summary>
        /// 当前用户对评论 pid 点赞，已点过则取消；评论的点赞数随之增减
        /// </summary>
        public Result AddOrCancelZan(lsfNewsPinglunZan item)
        {
            if (item == null || item.pid <= 0)
            {
                return new Result { status = 30001, msg = "参数有误" };
            }
            var args = new { item.pid, uid = GenerateToken.GetTokenModel("").id };
            // The comment must exist; otherwise the method returns 30002 and writes nothing.
            if (SqlHelper.ScalarInt("select count(*) from jdzj_newspinglun where cxljdzj_id=@pid", args) == 0)
            {
                return new Result { status = 30002, msg = "评论不存在" };
            }
            // Trying the delete first decides the toggle. If an existing like was removed, this is
            // an unlike and the count drops by one. If nothing was removed, a like row is inserted
            // and the count rises by one.
            if (SqlHelper.Execute("delete from jdzj_newspinglunzan where cxljdzj_pid=@pid and cxljdzj_uid=@uid", args) > 0)
            {
                SqlHelper.Execute("update jdzj_newspinglun set cxljdzj_zan=cxljdzj_zan-1 where cxljdzj_id=@pid", args);
                return new Result { status = 10001, msg = "取消点赞成功" };
            }
            SqlHelper.Execute("insert into jdzj_newspinglunzan (cxljdzj_pid,cxljdzj_uid) values (@pid,@uid)", args);
            SqlHelper.Execute("update jdzj_newspinglun set cxljdzj_zan=cxljdzj_zan+1 where cxljdzj_id=@pid", args);
            return new Result { status = 10001, msg = "点赞成功" };
        }
    }
}
