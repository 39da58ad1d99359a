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
            return SqlHelper.Insert("insert into jdzj_log (cxljdzj_logType,cxljdzj_logLaiyuan,cxljdzj_logUid,cxljdzj_logName,cxljdzj_logIp) values (@logType,@logLaiyuan,@logUid,@logName,@logIp)",
                new { log.logType, log.logLaiyuan, log.logUid, logName = log.logName ?? "", logIp = log.logIp ?? "" });
        }
    }
}
