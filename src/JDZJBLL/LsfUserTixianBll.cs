/*
 * Handles withdrawal requests against an account balance kept in fen in
 * jdzj_uservip.cxljdzj_qymoney, and lists a user's past requests. A request is decrypted, the bank
 * card is checked to belong to the user, the balance is reduced, and only then is the request row
 * inserted. The listing pages the user's requests, newest first.
 */
using System;
using System.Collections.Generic;
using JDZJDAL;
using JDZJModel;
using LsfComm;

namespace JDZJBLL
{
    /// <summary>
    /// 猎头提现：从账户余额（jdzj_uservip.cxljdzj_qymoney，分）提到本人银行卡
    /// </summary>
    public class LsfUserTixianBll
    {
        /// <summary>
        /// 申请提现：加密参数 {uid,cardId,money}，余额足够时扣除余额并记录申请
        /// </summary>
        public Dictionary<string, object> AddUserTixian(ParaEncrypt item)
        {
            var m = item == null ? null : AESOperator.DecryptJson<lsfUserTixian>(item.data);
            if (m == null || m.uid <= 0 || m.cardId <= 0 || m.money <= 0)
            {
                return new Dictionary<string, object> { { "status", 30001 }, { "msg", "参数有误" } };
            }
            // The decrypted object itself supplies @cardId and @uid. The card must belong to the
            // same uid.
            if (SqlHelper.ScalarInt("select count(*) from jdzj_userbankcard where cxljdzj_id=@cardId and cxljdzj_uid=@uid", m) <= 0)
            {
                return new Dictionary<string, object> { { "status", 30002 }, { "msg", "银行卡不存在" } };
            }
            // The check and the deduction happen in one conditional update. 0 rows means the
            // balance is too low or the user has no jdzj_uservip row. Money is converted to fen
            // with truncation. For example, 12.345 becomes 1234.
            if (SqlHelper.Execute("update jdzj_uservip set cxljdzj_qymoney=cxljdzj_qymoney-@fen where cxljdzj_uid=@uid and cxljdzj_qymoney>=@fen", new { m.uid, fen = (int)(m.money * 100) }) <= 0)
            {
                return new Dictionary<string, object> { { "status", 30003 }, { "msg", "余额不足" } };
            }
            // The request row stores money in yuan as given, while the balance was reduced in fen.
            int id = SqlHelper.Insert("insert into jdzj_usertixian (cxljdzj_uid,cxljdzj_cardId,cxljdzj_money) values (@uid,@cardId,@money)", m);
            return new Dictionary<string, object> { { "status", 10001 }, { "msg", "ok" }, { "id", id } };
        }

        /// <summary>
        /// 我的提现记录：加密参数 {uid,pageIndex,pageSize}
        /// </summary>
        public Dictionary<string, object> GetMyTixianListByPage(ParaEncrypt item)
        {
            var m = item == null ? null : AESOperator.DecryptJson<lsfUserTixian>(item.data);
            if (m == null || m.uid <= 0)
            {
                return new Dictionary<string, object> { { "status", 30001 }, { "msg", "参数有误" } };
            }
            int size = m.pageSize > 0 ? m.pageSize : 10;
            // A pageIndex below 1 means the first page, and pageSize defaults to 10. No total
            // count is returned.
            var list = SqlHelper.GetList<lsfUserTixian>("select * from jdzj_usertixian where cxljdzj_uid=@uid order by cxljdzj_id desc limit @skip,@size", new { m.uid, size, skip = (Math.Max(m.pageIndex, 1) - 1) * size });
            if (list.Count <= 0)
            {
                return new Dictionary<string, object> { { "status", 30002 }, { "msg", "未查到数据" } };
            }
            return new Dictionary<string, object> { { "status", 10001 }, { "msg", "ok" }, { "dataList", list } };
        }
    }
}
