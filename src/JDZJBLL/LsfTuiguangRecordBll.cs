/*
 * Records the promotion of a post by the logged-in user under a keyword. The decrypted payload
 * supplies newsid and keyword, and the uid is overwritten with the login uid. The record is
 * inserted only after the post is found to belong to that user and the keyword is found in
 * jdzj_tuiguangkeywords. The new id is returned as the msg text.
 */
using System.Collections.Generic;
using JDZJDAL;
using JDZJModel;
using LsfComm;

namespace JDZJBLL
{
    /// <summary>
    /// 推广动态记录
    /// </summary>
    public class LsfTuiguangRecordBll
    {
        /// <summary>
        /// 登录用户推广自己的一条动态（加密参数 {newsid,keyword}，关键词须为推广关键词）
        /// </summary>
        public Dictionary<string, object> AddTuiguangRecord(ParaEncrypt obj)
        {
            var item = obj == null || string.IsNullOrEmpty(obj.data) ? null : AESOperator.DecryptJson<lsfTuiguangRecord>(obj.data);
            if (item == null || item.newsid <= 0 || string.IsNullOrWhiteSpace(item.keyword))
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // The uid from the payload is replaced, so only posts owned by the logged-in account
            // pass the next check.
            item.uid = LsfUserVipBll.LoginUid();
            if (SqlHelper.ScalarInt("select count(*) from jdzj_news where cxljdzj_id=@newsid and cxljdzj_uid=@uid", item) <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30002, "动态不存在");
            }
            // The keyword must exactly match a stored keyword name.
            if (SqlHelper.ScalarInt("select count(*) from jdzj_tuiguangkeywords where cxljdzj_name=@keyword", item) <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30003, "关键词不存在");
            }
            int id = SqlHelper.Insert("insert into jdzj_tuiguangrecord (cxljdzj_uid,cxljdzj_newsid,cxljdzj_keyword) values (@uid,@newsid,@keyword)", item);
            return LsfUserBasicInfoBll.Ret(10001, id.ToString());
        }
    }
}
