/*
 * Offers both a single certificate and a certificate list. Either one can be filled while the
 * other stays null.
 */
using System.Collections.Generic;

namespace JDZJModel
{
    /// <summary>
    /// 简历证书返回结果
    /// </summary>
    public class ResumeCertiResult : Result
    {
        public lsfResumeCerti data { get; set; }
        public List<lsfResumeCerti> dataList { get; set; }
    }
}
