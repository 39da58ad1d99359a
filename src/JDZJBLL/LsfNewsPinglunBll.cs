/*
 * Handles comments on news rows. Posting and deleting use the token uid. The three list methods
 * share Page, which joins each comment to its news row and to the commenter's user and profile
 * rows. Likes are delegated to LsfNewsPinglunZanBll, which adjusts the cxljdzj_zan counter that
 * the hot list sorts by.
 */
using System.Collections.Generic;
using JDZJDAL;
using JDZJModel;
using LsfAuthHelp;

namespace JDZJBLL
{
    /// <summary>
    /// 资讯评论：发表、删除、列表、点赞、热议、好文评论
    /// </summary>
    public class LsfNewsPinglunBll
    {
        /// <summary>
        /// 评论列（p 评论，n 资讯），带评论人名称与头像、资讯标题
        /// </summary>
        private const string From = " from jdzj_newspinglun p join jdzj_news n on n.cxljdzj_id=p.cxljdzj_nid left join jdzj_user u on u.cxljdzj_id=p.cxljdzj_uid left join jdzj_userbasicinfo b on b.cxljdzj_uid=p.cxljdzj_uid";

        /// <summary>
        /// 评论分页：where 以 " where" 开头，参数 nid
        /// </summary>
        private static Dictionary<string, object> Page(lsfNewsPinglun item, string where, string order)
        {
            int p, size;
            // Page number and size pass through YbhUserBll.Paging first. skip is the row offset:
            // with p 3 and size 10, skip is 20.
            YbhUserBll.Paging(item.page, item.pagesize, out p, out size);
            var args = new { item.nid, skip = (p - 1) * size, size };
            // The display name is the profile's cxljdzj_name2 unless that is empty or NULL, in
            // which case the account's cxljdzj_uname is used. The left joins keep comments whose
            // user or profile row is missing.
            var list = SqlHelper.GetList<lsfNewsPinglun>("select p.*, coalesce(nullif(b.cxljdzj_name2,''), u.cxljdzj_uname) as cxljdzj_name, b.cxljdzj_photo, n.cxljdzj_title"
                + From + where + " order by " + order + " limit @skip,@size", args);
            // An empty page, including one past the last, returns 30002 before the count query
            // runs.
            if (list.Count == 0)
            {
                return LsfUserBasicInfoBll.Ret(30002, "返回数据为空");
            }
            var d = LsfUserBasicInfoBll.Ret(10001, "ok");
            // The total reuses the same From and where, so it counts every matching comment
            // regardless of paging.
            d["count"] = SqlHelper.ScalarInt("select count(*)" + From + where, args);
            d["dataList"] = list;
            return d;
        }

        /// <summary>
        /// 发表评论（nid 资讯 id，content 内容），返回新 id
        /// </summary>
        public Result Insert(lsfNewsPinglun item)
        {
            if (item == null || item.nid <= 0 || string.IsNullOrWhiteSpace(item.content))
            {
                return new Result { status = 30001, msg = "参数有误" };
            }
            // Only news rows with cxljdzj_state 1 accept comments.
            if (SqlHelper.ScalarInt("select count(*) from jdzj_news where cxljdzj_id=@nid and cxljdzj_state=1", new { item.nid }) == 0)
            {
                return new Result { status = 30002, msg = "资讯不存在" };
            }
            int id = SqlHelper.Insert("insert into jdzj_newspinglun (cxljdzj_nid,cxljdzj_uid,cxljdzj_content) values (@nid,@uid,@content)",
                new { item.nid, uid = GenerateToken.GetTokenModel("").id, item.content });
            return new Result { status = 10001, msg = id.ToString() };
        }

        /// <summary>
        /// 删除本人的评论及其点赞
        /// </summary>
        public Result DelPinglun(lsfNewsPinglun item)
        {
            if (item == null || item.id <= 0)
            {
                return new Result { status = 30001, msg = "参数有误" };
            }
            var args = new { item.id, uid = GenerateToken.GetTokenModel("").id };
            // Only the comment's author can delete it. When nothing is deleted, its likes are left
            // untouched.
            if (SqlHelper.Execute("delete from jdzj_newspinglun where cxljdzj_id=@id and cxljdzj_uid=@uid", args) == 0)
            {
                return new Result { status = 30002, msg = "未查到数据" };
            }
            // The likes of the deleted comment are removed afterwards, matched by pid equal to the
            // comment id.
            SqlHelper.Execute("delete from jdzj_newspinglunzan where cxljdzj_pid=@id", args);
            return new Result { status = 10001, msg = "删除成功" };
        }

        /// <summary>
        /// 某资讯的评论列表（新的在前）
        /// </summary>
        public Dictionary<string, object> GetNewsPinglunListByPage(lsfNewsPinglun item)
        {
            return item == null || item.nid <= 0 ? LsfUserBasicInfoBll.Ret(30001, "参数有误") : Page(item, " where p.cxljdzj_nid=@nid", "p.cxljdzj_id desc");
        }

        /// <summary>
        /// 点赞/取消点赞评论（id 为评论 id）
        /// </summary>
        public Result AddOrCancelZan(lsfNewsPinglun item)
        {
            // The comment id is passed as pid. A null item gives pid 0, which the like method
            // rejects with 30001.
            return new LsfNewsPinglunZanBll().AddOrCancelZan(new lsfNewsPinglunZan { pid = item == null ? 0 : item.id });
        }

        /// <summary>
        /// 热议：所有评论，点赞多的在前
        /// </summary>
        public Dictionary<string, object> GetReyiPinglunListByPage(lsfNewsPinglun item)
        {
            // Takes comments on every news row with state 1 rather than one nid, most-liked first.
            return Page(item ?? new lsfNewsPinglun(), " where n.cxljdzj_state=1", "p.cxljdzj_zan desc, p.cxljdzj_id desc");
        }

        /// <summary>
        /// 好文专区评论（nid 为 0 时为全部好文的评论）
        /// </summary>
        public Dictionary<string, object> GetHaowenPinglunListByPage(lsfNewsPinglun item)
        {
            // A nid of 0 lists comments on all rows with lx 6.
            return Page(item ?? new lsfNewsPinglun(), " where n.cxljdzj_lx=6 and (@nid=0 or p.cxljdzj_nid=@nid)", "p.cxljdzj_id desc");
        }
    }
}
