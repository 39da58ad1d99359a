/*
 * Counts, adds and deletes job subscriptions in jdzj_dingyue, one row per uid plus type1, type2,
 * shi and keywords. Exist and AddDingyue both replace null keywords with an empty string. As a
 * result, a subscription saved with null keywords matches a later Exist check made with null.
 * AddDingyue inserts without calling Exist.
 */
using JDZJDAL;
using JDZJModel;

namespace JDZJBLL
{
    /// <summary>
    /// 职位订阅（type1、type2 职位类别，shi 城市，keywords 关键词）
    /// </summary>
    public class LsfDingYueBll
    {
        /// <summary>
        /// 相同订阅的条数
        /// </summary>
        public int Exist(int uid, int type1, int type2, int shi, string keywords)
        {
            return SqlHelper.ScalarInt("select count(*) from jdzj_dingyue where cxljdzj_uid=@uid and cxljdzj_type1=@type1 and cxljdzj_type2=@type2 and cxljdzj_shi=@shi and cxljdzj_keywords=@keywords",
                new { uid, type1, type2, shi, keywords = keywords ?? "" });
        }

        /// <summary>
        /// 添加订阅，返回编号
        /// </summary>
        public int AddDingyue(ParaDingYue item)
        {
            return SqlHelper.Insert("insert into jdzj_dingyue (cxljdzj_uid,cxljdzj_type1,cxljdzj_type2,cxljdzj_shi,cxljdzj_keywords) values (@uid,@type1,@type2,@shi,@keywords)",
                new { item.uid, item.type1, item.type2, item.shi, keywords = item.keywords ?? "" });
        }

        /// <summary>
        /// 取消本人的订阅
        /// </summary>
        public int DelDingyue(int uid, int id)
        {
            // Matching both id and uid removes a row only when it belongs to that user. The return
            // value is the number of rows deleted, which is 0 when the id belongs to someone else.
            return SqlHelper.Execute("delete from jdzj_dingyue where cxljdzj_id=@id and cxljdzj_uid=@uid", new { uid, id });
        }

        /// <summary>
        /// 用户的订阅数
        /// </summary>
        public int GetCount(int uid)
        {
            return SqlHelper.ScalarInt("select count(*) from jdzj_dingyue where cxljdzj_uid=@uid", new { uid });
        }
    }
}
