/*
 * Records point grants in jdzj_integralrecord and checks whether a login grant has already been
 * made today.
 */
using JALLARAModel;
using JDZJDAL;

namespace JDZJBLL
{
    /// <summary>
    /// 积分记录
    /// </summary>
    public class ZenlerixIntegralRecordBll
    {
        /// <summary>
        /// 今天是否已有登录积分
        /// </summary>
        public bool Exist(int uid)
        {
            // curdate() is midnight of the database server's current day, so only login records
            // dated from then count.
            return SqlHelper.ScalarInt("select count(*) from jdzj_integralrecord where cxljdzj_user_id=@uid and cxljdzj_rec_Des='登录' and cxljdzj_rec_Date>=curdate()", new { uid }) > 0;
        }

        /// <summary>
        /// 添加积分记录
        /// </summary>
        public int Insert(zenlerixIntegralRecord model)
        {
            return SqlHelper.Insert("insert into jdzj_integralrecord (cxljdzj_user_id,cxljdzj_status,cxljdzj_rec_Des,cxljdzj_rec_Integral,cxljdzj_rec_Date) values (@user_id,@status,@rec_Des,@rec_Integral,@rec_Date)", model);
        }
    }
}
