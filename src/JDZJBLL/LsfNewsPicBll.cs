/*
 * Adds, edits and deletes pictures of social posts in jdzj_newspic. Each method checks its
 * required fields, then binds the request model itself as the SQL parameter object, so rows are
 * matched by the uid carried in the request.
 */
using System.Collections.Generic;
using JDZJDAL;
using JDZJModel;

namespace JDZJBLL
{
    /// <summary>
    /// 社交动态图片：添加、修改、删除（只限自己的动态）
    /// </summary>
    public class LsfNewsPicBll
    {
        /// <summary>
        /// 给自己的动态 nid 添加图片
        /// </summary>
        public Dictionary<string, object> AddShejiaoNewsPic(lsfNewsPic item)
        {
            if (item == null || item.nid <= 0 || item.uid <= 0 || string.IsNullOrEmpty(item.pic))
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // A jdzj_shejiaonews row with this nid and uid must exist before a picture is
            // attached; otherwise the method returns 30002.
            if (SqlHelper.ScalarInt("select count(*) from jdzj_shejiaonews where cxljdzj_id=@nid and cxljdzj_uid=@uid", item) <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30002, "动态不存在");
            }
            var id = SqlHelper.Insert("insert into jdzj_newspic (cxljdzj_nid,cxljdzj_uid,cxljdzj_pic,cxljdzj_sort) values (@nid,@uid,@pic,@sort)", item);
            // The new row id is returned under the id key.
            return LsfUserBasicInfoBll.Ret(10001, "ok", "id", id);
        }

        /// <summary>
        /// 修改图片地址与排序
        /// </summary>
        public Dictionary<string, object> EditShejiaoNewsPic(lsfNewsPic item)
        {
            if (item == null || item.id <= 0 || item.uid <= 0 || string.IsNullOrEmpty(item.pic))
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // Both id and uid must match. If either does not, no row changes and the result is
            // 30002.
            return SqlHelper.Execute("update jdzj_newspic set cxljdzj_pic=@pic,cxljdzj_sort=@sort where cxljdzj_id=@id and cxljdzj_uid=@uid", item) > 0
                ? LsfUserBasicInfoBll.Ret(10001, "修改成功") : LsfUserBasicInfoBll.Ret(30002, "修改失败");
        }

        /// <summary>
        /// 删除图片
        /// </summary>
        public Dictionary<string, object> DelShejiaoNewsPic(lsfNewsPic item)
        {
            if (item == null || item.id <= 0 || item.uid <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            return SqlHelper.Execute("delete from jdzj_newspic where cxljdzj_id=@id and cxljdzj_uid=@uid", item) > 0
                ? LsfUserBasicInfoBll.Ret(10001, "删除成功") : LsfUserBasicInfoBll.Ret(30002, "删除失败");
        }
    }
}
