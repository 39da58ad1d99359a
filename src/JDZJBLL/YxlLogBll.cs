/*
 * Writes rows to jdzj_log and counts matching rows. The two AddLog overloads accept log models
 * from two namespaces, and the JDZJModel one also stores the counterpart user, company, resume and
 * job ids. GetisLog lets a caller look for an earlier matching entry before writing.
 */
using JDZJDAL;

namespace JDZJBLL
{
    /// <summary>
    /// 操作日志
    /// </summary>
    public class YxlLogBll
    {
        /// <summary>
        /// 添加日志（登录等），返回新 id
        /// </summary>
        public int AddLog(JALLARAModel.yxlLog log)
        {
            // A null name or IP is stored as an empty string. The return value is whatever
            // SqlHelper.Insert yields.
            return SqlHelper.Insert("insert into jdzj_log (cxljdzj_logType,cxljdzj_logLaiyuan,cxljdzj_logUid,cxljdzj_logName,cxljdzj_logIp) values (@logType,@logLaiyuan,@logUid,@logName,@logIp)",
                new { log.logType, log.logLaiyuan, log.logUid, logName = log.logName ?? "", logIp = log.logIp ?? "" });
        }

        /// <summary>
        /// 添加日志（JDZJModel 调用方，含对方用户、企业、简历、职位），返回新 id
        /// </summary>
        public int AddLog(JDZJModel.yxlLog log)
        {
            return SqlHelper.Insert("insert into jdzj_log (cxljdzj_logType,cxljdzj_logLaiyuan,cxljdzj_logUid,cxljdzj_logName,cxljdzj_logIp,cxljdzj_logUid2,cxljdzj_logComId,cxljdzj_logResId,cxljdzj_logRelId) values (@logType,@logLaiyuan,@logUid,@logName,@logIp,@logUid2,@logComId,@logResId,@logRelId)",
                new { log.logType, log.logLaiyuan, log.logUid, logName = log.logName ?? "", logIp = log.logIp ?? "", log.logUid2, log.logComId, log.logResId, log.logRelId });
        }

        /// <summary>
        /// 同一用户、名称、类型、来源的日志条数（判断是否已记过）
        /// </summary>
        public int GetisLog(int uid, string logName, int logType, int logLaiyuan)
        {
            // A null logName is compared as an empty string, the same way AddLog stores it, so an
            // entry logged with a null name is found again.
            return SqlHelper.ScalarInt("select count(*) from jdzj_log where cxljdzj_logUid=@uid and cxljdzj_logName=@logName and cxljdzj_logType=@logType and cxljdzj_logLaiyuan=@logLaiyuan",
                new { uid, logName = logName ?? "", logType, logLaiyuan });
        }
    }
}
