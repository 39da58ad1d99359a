/*
 * Adds and pages a user's bank cards. Both methods take AES-encrypted JSON payloads that are
 * decrypted into lsfUserBankCard. AddBankCard rejects blank fields and any card number the user
 * has already added, then returns the new id. GetMyBankListByPage pages that user's cards, newest
 * first.
 */
using System;
using System.Collections.Generic;
using JDZJDAL;
using JDZJModel;
using LsfComm;

namespace JDZJBLL
{
    /// <summary>
    /// 用户银行卡
    /// </summary>
    public class LsfUserBankCardBll
    {
        /// <summary>
        /// 添加银行卡：加密参数 {uid,name,bankName,cardNum}，同一用户同一卡号只加一次
        /// </summary>
        public Dictionary<string, object> AddBankCard(ParaEncrypt item)
        {
            var m = item == null ? null : AESOperator.DecryptJson<lsfUserBankCard>(item.data);
            // The uid must be positive and name, bank name and card number must each be non-blank.
            if (m == null || m.uid <= 0 || string.IsNullOrWhiteSpace(m.name) || string.IsNullOrWhiteSpace(m.bankName) || string.IsNullOrWhiteSpace(m.cardNum))
            {
                return new Dictionary<string, object> { { "status", 30001 }, { "msg", "参数有误" } };
            }
            // The duplicate check is per user: the same card number under another uid is still
            // accepted.
            if (SqlHelper.ScalarInt("select count(*) from jdzj_userbankcard where cxljdzj_uid=@uid and cxljdzj_cardNum=@cardNum", m) > 0)
            {
                return new Dictionary<string, object> { { "status", 30002 }, { "msg", "该银行卡已添加" } };
            }
            int id = SqlHelper.Insert("insert into jdzj_userbankcard (cxljdzj_uid,cxljdzj_name,cxljdzj_bankName,cxljdzj_cardNum) values (@uid,@name,@bankName,@cardNum)", m);
            return new Dictionary<string, object> { { "status", 10001 }, { "msg", "ok" }, { "id", id } };
        }

        /// <summary>
        /// 我的银行卡：加密参数 {uid,pageIndex,pageSize}
        /// </summary>
        public Dictionary<string, object> GetMyBankListByPage(ParaEncrypt item)
        {
            var m = item == null ? null : AESOperator.DecryptJson<lsfUserBankCard>(item.data);
            if (m == null || m.uid <= 0)
            {
                return new Dictionary<string, object> { { "status", 30001 }, { "msg", "参数有误" } };
            }
            int size = m.pageSize > 0 ? m.pageSize : 10;
            // A pageIndex below 1 is treated as 1 and pageSize defaults to 10; pageIndex 3 with
            // size 10 skips 20 rows.
            var list = SqlHelper.GetList<lsfUserBankCard>("select * from jdzj_userbankcard where cxljdzj_uid=@uid order by cxljdzj_id desc limit @skip,@size", new { m.uid, size, skip = (Math.Max(m.pageIndex, 1) - 1) * size });
            // An empty page, including one past the end, returns 30002 rather than an empty list.
            if (list.Count <= 0)
            {
                return new Dictionary<string, object> { { "status", 30002 }, { "msg", "未查到数据" } };
            }
            return new Dictionary<string, object> { { "status", 10001 }, { "msg", "ok" }, { "dataList", list } };
        }
    }
}
