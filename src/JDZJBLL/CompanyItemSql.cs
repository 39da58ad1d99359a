/*
 * Builds list, insert, update and delete SQL from a table name and column suffixes, adding the
 * cxljdzj_ prefix to each. Update and delete also match cxljdzj_uid, so a caller can change only
 * rows under the uid it passes.
 */
using System.Collections.Generic;
using System.Linq;
using JDZJDAL;

namespace JDZJBLL
{
    /// <summary>
    /// 企业附属信息（HR、相册、产品、团队）的增删改查：行按 uid 归属企业账号
    /// </summary>
    internal static class CompanyItemSql
    {
        /// <summary>
        /// 企业的全部行
        /// </summary>
        internal static List<T> List<T>(string table, int uid) where T : new()
        {
            return SqlHelper.GetList<T>("select * from " + table + " where cxljdzj_uid=@uid order by cxljdzj_id desc", new { uid });
        }

        /// <summary>
        /// 添加一行（cols 为 uid 之外的列），返回新 id
        /// </summary>
        internal static int Add(string table, string[] cols, object item)
        {
            // Each value is wrapped in ifnull(@col,''), so a null property is stored as an empty
            // string. For example, cols name and pic yield the columns cxljdzj_uid, cxljdzj_name
            // and cxljdzj_pic.
            return SqlHelper.Insert("insert into " + table + " (cxljdzj_uid," + string.Join(",", cols.Select(c => "cxljdzj_" + c)) + ") values (@uid," + string.Join(",", cols.Select(c => "ifnull(@" + c + ",'')")) + ")", item);
        }

        /// <summary>
        /// 修改企业自己的一行，返回影响行数
        /// </summary>
        internal static int Edit(string table, string[] cols, object item)
        {
            // ifnull(@col, current value) leaves a column unchanged when its property is null, so
            // only the fields that were supplied are overwritten.
            return SqlHelper.Execute("update " + table + " set " + string.Join(",", cols.Select(c => "cxljdzj_" + c + "=ifnull(@" + c + ",cxljdzj_" + c + ")")) + " where cxljdzj_id=@id and cxljdzj_uid=@uid", item);
        }

        /// <summary>
        /// 删除企业自己的一行，返回影响行数
        /// </summary>
        internal static int Del(string table, int id, int uid)
        {
            return SqlHelper.Execute("delete from " + table + " where cxljdzj_id=@id and cxljdzj_uid=@uid", new { id, uid });
        }
    }
}
