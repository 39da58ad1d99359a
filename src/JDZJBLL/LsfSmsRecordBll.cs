/*
 * Checks SMS send limits by handing off to ZenlerixSmsRecordBll. It also saves SMS records from an
 * AES-encrypted JSON payload, tagging each record with the caller's IP address.
 */
using System.Collections.Generic;
using JDZJDAL;
using JDZJModel;
using LsfComm;

namespace JDZJBLL
{
    /// <summary>
    /// 短信记录（Lsf）
    /// </summary>
    public class LsfSmsRecordBll
    {
        /// <summary>
        /// 今天该 IP 与该手机号是否还可发送
        /// </summary>
        public bool IsCanSend(string ip, string mobile)
        {
            return new ZenlerixSmsRecordBll().IsCanSend(ip, mobile);
        }

        /// <summary>
        /// 保存短信记录（加密参数：uid、cid、mobile、code、content、type）
        /// </summary>
        public Dictionary<string, object> SaveSmsRecord1(ParaEncrypt item)
        {
            var data = new Dictionary<string, object>();
            // The payload is decrypted into a record; the mobile must pass the phone-number check
            // and the content must be non-empty before anything is saved.
            var m = item == null ? null : AESOperator.DecryptJson<lsfSmsrecord>(item.data);
            if (m == null || !dataValidate.IsMobilePhoneNumber(m.mobile) || string.IsNullOrEmpty(m.content))
            {
                data["status"] = 30001;
                data["msg"] = "参数有误";
                return data;
            }
            var ip = System.Web.HttpContext.Current.Request.UserHostAddress;
            // The two leading 1 arguments are fixed; a positive returned id counts as success and
            // is sent back as the msg text, otherwise the result is 30002.
            int id = new LsfSmsRecord().SaveSmsRecord(1, 1, m.uid, m.cid, ip, m.mobile, m.code, m.content, m.type);
            data["status"] = id > 0 ? 10001 : 30002;
            data["msg"] = id > 0 ? id.ToString() : "保存失败";
            return data;
        }
    }
}
