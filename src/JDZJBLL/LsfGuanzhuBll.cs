/*
 * Keeps follow rows in jdzj_guanzhu. A gzType 0 row links uid to a followed user gzuid, and a row
 * with positive gzType links uid to a jdzj_news item glID. User follows toggle in
 * AddOrCancelGuanzhu, while news follows have separate exist, add and delete methods. The
 * following and follower lists share Users, which swaps the two join columns. Both paged methods
 * count first and skip the page query when the count is zero.
 */
using System.Collections.Generic;
using JDZJDAL;
using JDZJModel;

namespace JDZJBLL
{
    /// <summary>
    /// 关注：gzType 为 0 时 uid 关注用户 gzuid；gzType 大于 0 时 uid 关注招聘会（双选会资讯）glID
    /// </summary>
    public class LsfGuanzhuBll
    {
        /// <summary>
        /// The name shown is cxljdzj_name2 from jdzj_userbasicinfo when it is present and
        /// non-empty, otherwise the account's cxljdzj_uname. photo is null when the user has no
        /// basic-info row.
        /// </summary>
        private const string UserCols = "select g.cxljdzj_id,g.cxljdzj_uid,g.cxljdzj_gzuid,g.cxljdzj_addtime,ifnull(nullif(b.cxljdzj_name2,''),u.cxljdzj_uname) as cxljdzj_name,b.cxljdzj_photo";

        /// <summary>
        /// 是否已关注招聘会：已关注时返回负数（关注数取负），未关注返回 0
        /// </summary>
        public int ExistZhaopinhui(lsfGuanzhu item)
        {
            // The count is negated, so an existing follow gives -1 (lower if there are duplicates)
            // and no follow gives 0.
            return -SqlHelper.ScalarInt("select count(*) from jdzj_guanzhu where cxljdzj_uid=@uid and cxljdzj_gzType=@gzType and cxljdzj_glID=@glID", new { item.uid, item.gzType, item.glID });
        }

        /// <summary>
        /// 关注招聘会，已关注时返回原记录编号
        /// </summary>
        public int AddGuanzhuZhaopinhui(lsfGuanzhu item)
        {
            var args = new { item.uid, item.gzType, item.glID };
            // Looking up first means a repeat call returns the existing id instead of adding
            // another row for the same uid, gzType and glID.
            int id = SqlHelper.ScalarInt("select cxljdzj_id from jdzj_guanzhu where cxljdzj_uid=@uid and cxljdzj_gzType=@gzType and cxljdzj_glID=@glID", args);
            return id > 0 ? id : SqlHelper.Insert("insert into jdzj_guanzhu (cxljdzj_uid,cxljdzj_gzType,cxljdzj_glID) values (@uid,@gzType,@glID)", args);
        }

        /// <summary>
        /// 取消关注招聘会
        /// </summary>
        public int Delete(lsfGuanzhu item)
        {
            return SqlHelper.Execute("delete from jdzj_guanzhu where cxljdzj_uid=@uid and cxljdzj_gzType=@gzType and cxljdzj_glID=@glID", new { item.uid, item.gzType, item.glID });
        }

        /// <summary>
        /// 关注动态：uid 所关注用户最近发布的资讯，取前 top 条
        /// </summary>
        public List<lsfNews> ByjGetUserguanzhudongtai(int uid, int top)
        {
            // Joins only gzType 0 follows and news rows with state 1, returning the newest first
            // and at most top rows.
            return SqlHelper.GetList<lsfNews>("select n.* from jdzj_news n join jdzj_guanzhu g on g.cxljdzj_gzuid=n.cxljdzj_uid and g.cxljdzj_gzType=0 where g.cxljdzj_uid=@uid and n.cxljdzj_state=1 order by n.cxljdzj_addtime desc,n.cxljdzj_id desc limit @top",
                new { uid, top });
        }

        /// <summary>
        /// 关注或取消关注用户：未关注则关注，已关注则取消
        /// </summary>
        public Result AddOrCancelGuanzhu(lsfGuanzhu item)
        {
            if (item == null || item.uid <= 0 || item.gzuid <= 0)
                return new Result { status = 30001, msg = "参数有误" };
            if (item.uid == item.gzuid)
                return new Result { status = 30002, msg = "不能关注自己" };
            var args = new { item.uid, item.gzuid };
            // Deleting first makes this a toggle: if a row was removed the user was already
            // followed, and the method stops there without checking that gzuid exists.
            if (SqlHelper.Execute("delete from jdzj_guanzhu where cxljdzj_uid=@uid and cxljdzj_gzuid=@gzuid and cxljdzj_gzType=0", args) > 0)
                return new Result { status = 10001, msg = "取消关注成功" };
            // The existence of gzuid is checked only when a new follow is about to be added.
            if (SqlHelper.ScalarInt("select count(*) from jdzj_user where cxljdzj_id=@gzuid", args) <= 0)
                return new Result { status = 30003, msg = "用户不存在" };
            // The insert does not set gzType, so the new row takes the column's default value.
            SqlHelper.Insert("insert into jdzj_guanzhu (cxljdzj_uid,cxljdzj_gzuid) values (@uid,@gzuid)", args);
            return new Result { status = 10001, msg = "关注成功" };
        }

        /// <summary>
        /// 用户关注的人（分页）
        /// </summary>
        public GuanzhuResult ByjUserGuanzhuListByPage(lsfGuanzhu item)
        {
            return Users(item, "g.cxljdzj_gzuid", "g.cxljdzj_uid");
        }

        /// <summary>
        /// 用户的粉丝（分页）
        /// </summary>
        public GuanzhuResult ByjUserFensiListByPage(lsfGuanzhu item)
        {
            return Users(item, "g.cxljdzj_uid", "g.cxljdzj_gzuid");
        }

        private static GuanzhuResult Users(lsfGuanzhu item, string other, string self)
        {
            if (item == null || item.uid <= 0)
                return new GuanzhuResult { status = 30001, msg = "参数有误" };
            int page = item.page <= 0 ? 1 : item.page;
            // A page below 1 becomes 1 and a pagesize below 1 becomes 10, with no upper limit. For
            // example, page 3 with pagesize 10 gives skip 20.
            int pagesize = item.pagesize <= 0 ? 10 : item.pagesize;
            string from = " from jdzj_guanzhu g join jdzj_user u on u.cxljdzj_id=" + other + " left join jdzj_userbasicinfo b on b.cxljdzj_uid=u.cxljdzj_id where g.cxljdzj_gzType=0 and " + self + "=@uid";
            var args = new { item.uid, skip = (page - 1) * pagesize, size = pagesize };
            // Counting first lets an empty result return 30002 without running the page query.
            int count = SqlHelper.ScalarInt("select count(*)" + from, args);
            if (count <= 0)
                return new GuanzhuResult { status = 30002, msg = "未查到数据" };
            var list = SqlHelper.GetList<lsfGuanzhu>(UserCols + from + " order by g.cxljdzj_id desc limit @skip,@size", args);
            return new GuanzhuResult { status = 10001, msg = "ok", count = count, dataList = list };
        }

        /// <summary>
        /// 用户关注的双选会（分页）
        /// </summary>
        public NewsResult ByjUserShuangxuanhuiListByPage(lsfGuanzhu item)
        {
            if (item == null || item.uid <= 0)
                return new NewsResult { status = 30001, msg = "参数有误" };
            int page = item.page <= 0 ? 1 : item.page;
            int pagesize = item.pagesize <= 0 ? 10 : item.pagesize;
            // Includes only follows with positive gzType whose news row has cxljdzj_lx 3 or 8. The
            // count and the page both use this same fragment.
            const string from = " from jdzj_guanzhu g join jdzj_news n on n.cxljdzj_id=g.cxljdzj_glID where g.cxljdzj_uid=@uid and g.cxljdzj_gzType>0 and n.cxljdzj_lx in (3,8)";
            var args = new { item.uid, skip = (page - 1) * pagesize, size = pagesize };
            int count = SqlHelper.ScalarInt("select count(*)" + from, args);
            if (count <= 0)
                return new NewsResult { status = 30002, msg = "未查到数据" };
            var list = SqlHelper.GetList<lsfNews>("select n.*" + from + " order by g.cxljdzj_id desc limit @skip,@size", args);
            return new NewsResult { status = 10001, msg = "ok", count = count, dataList = list };
        }
    }
}
