/*
 * Toggles and lists a user's favourite social posts, stored in jdzj_stow with type 4.
 * AddOrCancelStow first tries to delete the favourite. Only when nothing was deleted does it check
 * that the post exists and insert a new favourite, reporting isStow as 0 or 1. The list joins
 * favourites to posts and poster names and pages them through LsfShejiaoNewsBll.Page.
 */
using System.Collections.Generic;
using JDZJDAL;
using JDZJModel;

namespace JDZJBLL
{
    /// <summary>
    /// 社交动态收藏（jdzj_stow 的 cxljdzj_type=4）
    /// </summary>
    public class LsfStowBll
    {
        /// <summary>
        /// 已收藏则取消，未收藏则收藏
        /// </summary>
        public Dictionary<string, object> AddOrCancelStow(lsfStow item)
        {
            if (item == null || item.uid <= 0 || item.objid <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // Deleting first decides the toggle: a removed row means the post was already a
            // favourite, so cancelling does not recheck that the post exists.
            if (SqlHelper.Execute("delete from jdzj_stow where cxljdzj_uid=@uid and cxljdzj_objid=@objid and cxljdzj_type=4", item) > 0)
            {
                return LsfUserBasicInfoBll.Ret(10001, "取消收藏成功", "isStow", 0);
            }
            if (SqlHelper.ScalarInt("select count(*) from jdzj_shejiaonews where cxljdzj_id=@objid", item) <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30002, "动态不存在");
            }
            SqlHelper.Execute("insert into jdzj_stow (cxljdzj_uid,cxljdzj_objid,cxljdzj_type) values (@uid,@objid,4)", item);
            return LsfUserBasicInfoBll.Ret(10001, "收藏成功", "isStow", 1);
        }

        /// <summary>
        /// 收藏的动态列表（按收藏时间倒序）
        /// </summary>
        public Dictionary<string, object> GetShejiaoNewStowListByPage(lsfStow item)
        {
            if (item == null || item.uid <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // The display name is the basic-info name2 when non-empty, otherwise the user name;
            // the inner join on posts drops favourites whose post row is gone.
            return LsfShejiaoNewsBll.Page<lsfShejiaoNews>("select n.*, coalesce(nullif(b.cxljdzj_name2,''), u.cxljdzj_uname) as cxljdzj_name, b.cxljdzj_photo",
                " from jdzj_stow o join jdzj_shejiaonews n on n.cxljdzj_id=o.cxljdzj_objid left join jdzj_user u on u.cxljdzj_id=n.cxljdzj_uid left join jdzj_userbasicinfo b on b.cxljdzj_uid=n.cxljdzj_uid where o.cxljdzj_type=4 and o.cxljdzj_uid=@uid",
                "o.cxljdzj_id desc", item.page, item.pagesize, new Dictionary<string, object> { { "uid", item.uid } });
        }
    }
}
