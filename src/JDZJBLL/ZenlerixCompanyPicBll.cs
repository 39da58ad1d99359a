/*
 * Lists, adds, edits and deletes an enterprise's album pictures in jdzj_companypic through
 * CompanyItemSql, scoped by the owning account uid. Listing returns 30002 when empty, and adding
 * returns the new row with its id. Edit and delete succeed only when at least one row is affected.
 */
using JALLARAModel;

namespace JDZJBLL
{
    /// <summary>
    /// 企业相册
    /// </summary>
    public class ZenlerixCompanyPicBll
    {
        /// <summary>
        /// Columns written by both add and edit.
        /// </summary>
        private static readonly string[] Cols = { "title", "pic" };

        /// <summary>
        /// 企业的相册列表
        /// </summary>
        public CompanyPicResult GetCompanyPicList(zenlerixCompanyPic item)
        {
            if (item == null || item.uid <= 0)
            {
                return new CompanyPicResult { status = 30001, msg = "参数有误" };
            }
            var list = CompanyItemSql.List<zenlerixCompanyPic>("jdzj_companypic", item.uid);
            return list.Count == 0 ? new CompanyPicResult { status = 30002, msg = "返回数据为空" } : new CompanyPicResult { status = 10001, msg = "ok", dataList = list, count = list.Count };
        }

        /// <summary>
        /// 添加相册
        /// </summary>
        public CompanyPicResult AddCompanyPic(zenlerixCompanyPic item)
        {
            // The picture path is the required field; title may be empty.
            if (item == null || item.uid <= 0 || string.IsNullOrEmpty(item.pic))
            {
                return new CompanyPicResult { status = 30001, msg = "参数有误" };
            }
            // The new id is stored back on item and returned in data.
            item.id = CompanyItemSql.Add("jdzj_companypic", Cols, item);
            return new CompanyPicResult { status = 10001, msg = "ok", data = item };
        }

        /// <summary>
        /// 编辑相册
        /// </summary>
        public CompanyPicResult EditCompanyPic(zenlerixCompanyPic item)
        {
            if (item == null || item.id <= 0 || item.uid <= 0)
            {
                return new CompanyPicResult { status = 30001, msg = "参数有误" };
            }
            // Edit requires both id and uid, and a zero affected count becomes 30002.
            return CompanyItemSql.Edit("jdzj_companypic", Cols, item) > 0 ? new CompanyPicResult { status = 10001, msg = "ok" } : new CompanyPicResult { status = 30002, msg = "未查到数据" };
        }

        /// <summary>
        /// 删除相册
        /// </summary>
        public CompanyPicResult DelCompanyPic(zenlerixCompanyPic item)
        {
            if (item == null || item.id <= 0 || item.uid <= 0)
            {
                return new CompanyPicResult { status = 30001, msg = "参数有误" };
            }
            // Delete passes both id and uid, and reports 30002 when no row was removed.
            return CompanyItemSql.Del("jdzj_companypic", item.id, item.uid) > 0 ? new CompanyPicResult { status = 10001, msg = "删除成功" } : new CompanyPicResult { status = 30002, msg = "未查到数据" };
        }
    }
}
