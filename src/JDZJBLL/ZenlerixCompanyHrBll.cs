/*
 * Manages an enterprise's HR sub-accounts in jdzj_companyhr through the shared CompanyItemSql
 * helpers, keyed by the owning account uid. The broker-side variants first resolve that uid from a
 * company id via ByComid and then reuse the ordinary add and edit paths, so the same validation
 * applies. Edit and delete report 30002 when no row was affected.
 */
using JALLARAModel;

namespace JDZJBLL
{
    /// <summary>
    /// 企业 HR 子账号
    /// </summary>
    public class ZenlerixCompanyHrBll
    {
        /// <summary>
        /// Columns written on both add and edit, so changing this list alters what both operations
        /// persist.
        /// </summary>
        private static readonly string[] Cols = { "name", "mobile", "email", "zhiwei" };

        /// <summary>
        /// 企业的 HR 列表
        /// </summary>
        public CompanyHrResult GetCompanyHrList(zenlerixCompanyHr item)
        {
            if (item == null || item.uid <= 0)
            {
                return new CompanyHrResult { status = 30001, msg = "参数有误" };
            }
            var list = CompanyItemSql.List<zenlerixCompanyHr>("jdzj_companyhr", item.uid);
            return list.Count == 0 ? new CompanyHrResult { status = 30002, msg = "返回数据为空" } : new CompanyHrResult { status = 10001, msg = "ok", dataList = list, count = list.Count };
        }

        /// <summary>
        /// 添加 HR
        /// </summary>
        public CompanyHrResult AddCompanyHr(zenlerixCompanyHr item)
        {
            // Name is the only required field; mobile, email and zhiwei may be empty.
            if (item == null || item.uid <= 0 || string.IsNullOrEmpty(item.name))
            {
                return new CompanyHrResult { status = 30001, msg = "参数有误" };
            }
            item.id = CompanyItemSql.Add("jdzj_companyhr", Cols, item);
            return new CompanyHrResult { status = 10001, msg = "ok", data = item };
        }

        /// <summary>
        /// 编辑 HR
        /// </summary>
        public CompanyHrResult EditCompanyHr(zenlerixCompanyHr item)
        {
            if (item == null || item.id <= 0 || item.uid <= 0)
            {
                return new CompanyHrResult { status = 30001, msg = "参数有误" };
            }
            // Only an affected row count above zero counts as success, so an id that matches
            // nothing reports 30002.
            return CompanyItemSql.Edit("jdzj_companyhr", Cols, item) > 0 ? new CompanyHrResult { status = 10001, msg = "ok" } : new CompanyHrResult { status = 30002, msg = "未查到数据" };
        }

        /// <summary>
        /// 删除 HR
        /// </summary>
        public CompanyHrResult DelCompanyHr(zenlerixCompanyHr item)
        {
            if (item == null || item.id <= 0 || item.uid <= 0)
            {
                return new CompanyHrResult { status = 30001, msg = "参数有误" };
            }
            return CompanyItemSql.Del("jdzj_companyhr", item.id, item.uid) > 0 ? new CompanyHrResult { status = 10001, msg = "删除成功" } : new CompanyHrResult { status = 30002, msg = "未查到数据" };
        }

        /// <summary>
        /// 经纪人端：按企业 id（comid）找到企业账号
        /// </summary>
        private static bool ByComid(zenlerixCompanyHr item)
        {
            if (item == null || item.comid <= 0)
            {
                return false;
            }
            // Any uid the caller sent is replaced by the account that owns company comid. A result
            // of 0 or less makes ByComid return false.
            item.uid = JDZJDAL.SqlHelper.ScalarInt("select cxljdzj_uid from jdzj_company where cxljdzj_id=@comid", new { item.comid });
            return item.uid > 0;
        }

        /// <summary>
        /// 经纪人端添加 HR
        /// </summary>
        public CompanyHrResult AddCompanyHrjm(zenlerixCompanyHr item)
        {
            // After the uid is resolved, AddCompanyHr still requires a non-empty name.
            return ByComid(item) ? AddCompanyHr(item) : new CompanyHrResult { status = 30001, msg = "参数有误" };
        }

        /// <summary>
        /// 经纪人端编辑 HR
        /// </summary>
        public CompanyHrResult EditCompanyHrjm(zenlerixCompanyHr item)
        {
            // EditCompanyHr additionally needs item.id above zero; ByComid has already overwritten
            // uid.
            return ByComid(item) ? EditCompanyHr(item) : new CompanyHrResult { status = 30001, msg = "参数有误" };
        }
    }
}
