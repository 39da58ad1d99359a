/*
 * Manages a user's saved quick replies in jdzj_zidingyiconversation. Every public method decrypts
 * its arguments through Para, which already rejects a missing uid, and each query on that table is
 * keyed on that uid. Order lives in cxljdzj_px: new rows go last, lists sort by px and then id,
 * and UpdatePx rewrites it. AddConversation looks a reply up and can also post it into a
 * conversation between two users.
 */
using System.Collections.Generic;
using System.Linq;
using JALLARAModel;
using JDZJDAL;
using ZenlerixComm;

namespace JDZJBLL
{
    /// <summary>
    /// 自定义常用语：新增、服务名称、列表、取回复内容、修改、排序、删除
    /// </summary>
    public class ZenlerixZidingyiConversationBll
    {
        /// <summary>
        /// One shared Result instance is returned for every parameter error.
        /// </summary>
        private static readonly Result ParaError = new Result { status = 30001, msg = "参数有误" };

        private static ParaZidingyi Para(ParaEncrypt item)
        {
            var p = item == null ? null : AESOperator.DecryptJson<ParaZidingyi>(item.data);
            // A uid of 0 or less counts the same as input that did not decrypt, so callers need
            // only one null check.
            return p == null || p.uid <= 0 ? null : p;
        }

        private static zenlerixZidingyiConversation Get(ParaZidingyi p)
        {
            return SqlHelper.GetModel<zenlerixZidingyiConversation>("select * from jdzj_zidingyiconversation where cxljdzj_id=@id and cxljdzj_uid=@uid", new { p.id, p.uid });
        }

        /// <summary>
        /// 新增常用语（排在最后），msg 为新 id
        /// </summary>
        public Result AddZidingyiConversation(ParaEncrypt item)
        {
            var p = Para(item);
            if (p == null || string.IsNullOrEmpty(p.content))
            {
                return ParaError;
            }
            // px is one more than the user's current maximum: existing values 1, 2 and 5 give 6. A
            // user's first reply gets 1, because max is NULL and coalesce turns it into 0.
            int id = SqlHelper.Insert("insert into jdzj_zidingyiconversation (cxljdzj_uid,cxljdzj_name,cxljdzj_content,cxljdzj_px) select @uid, @name, @content, coalesce(max(cxljdzj_px),0)+1 from jdzj_zidingyiconversation where cxljdzj_uid=@uid",
                new { p.uid, name = p.name ?? "", p.content });
            return new Result { status = 10001, msg = id.ToString() };
        }

        private static ConversationResult List(ParaEncrypt item, string cols)
        {
            var p = Para(item);
            if (p == null)
            {
                return new ConversationResult { status = 30001, msg = "参数有误" };
            }
            // cols goes in as raw SQL text, so only the fixed column lists from this class are
            // used. With 'cxljdzj_id, cxljdzj_name', the other members keep their defaults.
            var list = SqlHelper.GetList<zenlerixZidingyiConversation>("select " + cols + " from jdzj_zidingyiconversation where cxljdzj_uid=@uid order by cxljdzj_px, cxljdzj_id", new { p.uid });
            // An empty list gives 30002, kept apart from 30001 for bad parameters.
            return list.Count == 0 ? new ConversationResult { status = 30002, msg = "返回数据为空" } : new ConversationResult { status = 10001, msg = "ok", dataList = list, count = list.Count };
        }

        /// <summary>
        /// 服务名称（id 与名称）
        /// </summary>
        public ConversationResult GetZidingyiName(ParaEncrypt item) { return List(item, "cxljdzj_id, cxljdzj_name"); }

        /// <summary>
        /// 常用语列表（按排序）
        /// </summary>
        public ConversationResult GetJobZidingyiList(ParaEncrypt item) { return List(item, "*"); }

        /// <summary>
        /// 取常用语 id 的回复内容；cid 大于 0 时作为消息发到该会话
        /// </summary>
        public Result AddConversation(ParaEncrypt item)
        {
            var p = Para(item);
            // Missing parameters and an id not owned by uid both end in 30002 here, not 30001.
            var m = p == null ? null : Get(p);
            if (m == null)
            {
                return new Result { status = 30002, msg = "未查到数据" };
            }
            if (p.cid > 0)
            {
                // Picks the other participant: when uid is the conversation's cxljdzj_uid it is
                // cxljdzj_cuid, otherwise it is cxljdzj_uid. The where clause yields null unless
                // uid is one of the two, and that gives 30003.
                var tuid = SqlHelper.Scalar("select if(cxljdzj_uid=@uid, cxljdzj_cuid, cxljdzj_uid) from jdzj_conversation where cxljdzj_id=@cid and (cxljdzj_uid=@uid or cxljdzj_cuid=@uid)", new { p.uid, p.cid });
                if (tuid == null)
                {
                    return new Result { status = 30003, msg = "会话不存在" };
                }
                SqlHelper.Execute("insert into jdzj_conversationcontent (cxljdzj_cid,cxljdzj_fuid,cxljdzj_tuid,cxljdzj_content) values (@cid,@uid,@tuid,@content)", new { p.cid, p.uid, tuid, m.content });
                // Runs after the message insert as a separate statement. It sets the reply as the
                // conversation's last content and clears both udel and cdel to 0.
                SqlHelper.Execute("update jdzj_conversation set cxljdzj_lastdate=now(), cxljdzj_lastcontent=@content, cxljdzj_udel=0, cxljdzj_cdel=0 where cxljdzj_id=@cid", new { p.cid, m.content });
            }
            // The reply text is returned whether or not it was sent, so a cid of 0 or less is a
            // plain lookup.
            return new Result { status = 10001, msg = m.content };
        }

        /// <summary>
        /// 修改常用语的名称与内容
        /// </summary>
        public Result UpdateZidingyiConversationn(ParaEncrypt item)
        {
            var p = Para(item);
            if (p == null || p.id <= 0 || string.IsNullOrEmpty(p.content))
            {
                return ParaError;
            }
            // A missing name keeps the stored name through coalesce, while content is always
            // replaced.
            return SqlHelper.Execute("update jdzj_zidingyiconversation set cxljdzj_name=coalesce(@name,cxljdzj_name), cxljdzj_content=@content where cxljdzj_id=@id and cxljdzj_uid=@uid", new { p.name, p.content, p.id, p.uid }) > 0
                ? new Result { status = 10001, msg = "修改成功" } : new Result { status = 30002, msg = "未查到数据" };
        }

        /// <summary>
        /// 排序：ids 按新顺序排列
        /// </summary>
        public Result UpdatePx(ParaEncrypt item)
        {
            var p = Para(item);
            // Duplicates are kept and there is no cap: '7,3,9' gives [7,3,9].
            var ids = p == null || p.ids == null ? new List<int>() : p.ids.Split(',').Select(s => dataConversion.FormateInt(s, 0)).Where(i => i > 0).ToList();
            if (ids.Count == 0)
            {
                return ParaError;
            }
            int n = 0;
            for (int i = 0; i < ids.Count; i++)
            {
                // Each id gets its position plus one, so '7,3,9' sets px 1, 2 and 3. Ids of other
                // users match nothing, and a repeated id ends with its last position.
                n += SqlHelper.Execute("update jdzj_zidingyiconversation set cxljdzj_px=@px where cxljdzj_id=@id and cxljdzj_uid=@uid", new { px = i + 1, id = ids[i], p.uid });
            }
            // Success needs at least one updated row, so a list holding only foreign or unknown
            // ids gives 30002.
            return n > 0 ? new Result { status = 10001, msg = "修改成功" } : new Result { status = 30002, msg = "未查到数据" };
        }

        /// <summary>
        /// 删除常用语
        /// </summary>
        public Result DeleteChangyongyu(ParaEncrypt item)
        {
            var p = Para(item);
            if (p == null || p.id <= 0)
            {
                return ParaError;
            }
            // Deleting leaves gaps in px. Lists still sort as before, because only the relative
            // order of px matters.
            return SqlHelper.Execute("delete from jdzj_zidingyiconversation where cxljdzj_id=@id and cxljdzj_uid=@uid", new { p.id, p.uid }) > 0
                ? new Result { status = 10001, msg = "删除成功" } : new Result { status = 30002, msg = "未查到数据" };
        }
    }
}
