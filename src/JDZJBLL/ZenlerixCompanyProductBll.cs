/*
 * Keeps an enterprise's product entries in jdzj_companyproduct through the shared CompanyItemSql
 * list, add, edit and delete helpers, keyed by the owning account uid. Each method validates first
 * and returns 30001 without touching the database when the input is unusable. Listing returns
 * 30002 when empty, and edit or delete return 30002 when no row is affected.
 */
using JALLARAModel;

namespace JDZJBLL
{
    /// <summary>
    /// 企业产品
    /// </summary>
    public class ZenlerixCompanyProductBll
    {
        /// <summary>
        /// Columns persisted by both add and edit: name, picture and intro.
        /// </summary>
        private static readonly string[] Cols = { "name", "pic", "intro" };

        /// <summary>
        /// 企业的产品列表
        /// </summary>
        public CompanyProductResult GetCompanyProductList(zenlerixCompanyProduct item)
        {
            if (item == null || item.uid <= 0)
            {
                return new CompanyProductResult { status = 30001, msg = "参数有误" };
            }
            var list = CompanyItemSql.List<zenlerixCompanyProduct>("jdzj_companyproduct", item.uid);
            return list.Count == 0 ? new CompanyProductResult { status = 30002, msg = "返回数据为空" } : new CompanyProductResult { status = 10001, msg = "ok", dataList = list, count = list.Count };
        }

        /// <summary>
        /// 添加产品
        /// </summary>
        public CompanyProductResult AddCompanyProduct(zenlerixCompanyProduct item)
        {
            // Name is required; pic and intro may be empty.
            if (item == null || item.uid <= 0 || string.IsNullOrEmpty(item.name))
            {
                return new CompanyProductResult { status = 30001, msg = "参数有误" };
            }
            // Storing the returned id on item lets the caller identify the new product from data.
            item.id = CompanyItemSql.Add("jdzj_companyproduct", Cols, item);
            return new CompanyProductResult { status = 10001, msg = "ok", data = item };
        }

        /// <summary>
        /// 编辑产品
        /// </summary>
        public CompanyProductResult EditCompanyProduct(zenlerixCompanyProduct item)
        {
            if (item == null || item.id <= 0 || item.uid <= 0)
            {
                return new CompanyProductResult { status = 30001, msg = "参数有误" };
            }
            // Edit needs both id and uid above zero, and success depends only on the affected row
            // count.
            return CompanyItemSql.Edit("jdzj_companyproduct", Cols, item) > 0 ? new CompanyProductResult { status = 10001, msg = "ok" } : new CompanyProductResult { status = 30002, msg = "未查到数据" };
        }

        /// <summary>
        /// 删除产品
        /// </summary>
        public CompanyProductResult DelCompanyProduct(zenlerixCompanyProduct item)
        {
            if (item == null || item.id <= 0 || item.uid <= 0)
            {
                return new CompanyProductResult { status = 30001, msg = "参数有误" };
            }
            return CompanyItemSql.Del("jdzj_companyproduct", item.id, item.uid) > 0 ? new CompanyProductResult { status = 10001, msg = "删除成功" } : new CompanyProductResult { status = 30002, msg = "未查到数据" };
        }
    }
}
