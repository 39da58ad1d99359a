/*
 * Handles an enterprise's team showcase entries in jdzj_companyteam through CompanyItemSql, scoped
 * by the owning account uid. Listing, adding, editing and deleting each validate their input
 * first. They return 30001 on bad input and 30002 when a list is empty or an edit or delete
 * affects no row.
 */
using JALLARAModel;

namespace JDZJBLL
{
    /// <summary>
    /// 企业团队风采
    /// </summary>
    public class ZenlerixCompanyTeamBll
    {
        /// <summary>
        /// Shared by add and edit, so both write name, pic and intro.
        /// </summary>
        private static readonly string[] Cols = { "name", "pic", "intro" };

        /// <summary>
        /// 企业的团队风采列表
        /// </summary>
        public CompanyTeamResult GetCompanyTeamList(zenlerixCompanyTeam item)
        {
            if (item == null || item.uid <= 0)
            {
                return new CompanyTeamResult { status = 30001, msg = "参数有误" };
            }
            var list = CompanyItemSql.List<zenlerixCompanyTeam>("jdzj_companyteam", item.uid);
            return list.Count == 0 ? new CompanyTeamResult { status = 30002, msg = "返回数据为空" } : new CompanyTeamResult { status = 10001, msg = "ok", dataList = list, count = list.Count };
        }

        /// <summary>
        /// 添加团队风采
        /// </summary>
        public CompanyTeamResult AddCompanyTeam(zenlerixCompanyTeam item)
        {
            // Only name is required on add.
            if (item == null || item.uid <= 0 || string.IsNullOrEmpty(item.name))
            {
                return new CompanyTeamResult { status = 30001, msg = "参数有误" };
            }
            // The generated id is copied onto item before it is returned in data.
            item.id = CompanyItemSql.Add("jdzj_companyteam", Cols, item);
            return new CompanyTeamResult { status = 10001, msg = "ok", data = item };
        }

        /// <summary>
        /// 编辑团队风采
        /// </summary>
        public CompanyTeamResult EditCompanyTeam(zenlerixCompanyTeam item)
        {
            if (item == null || item.id <= 0 || item.uid <= 0)
            {
                return new CompanyTeamResult { status = 30001, msg = "参数有误" };
            }
            // An edit with no affected row reports 30002.
            return CompanyItemSql.Edit("jdzj_companyteam", Cols, item) > 0 ? new CompanyTeamResult { status = 10001, msg = "ok" } : new CompanyTeamResult { status = 30002, msg = "未查到数据" };
        }

        /// <summary>
        /// 删除团队风采
        /// </summary>
        public CompanyTeamResult DelCompanyTeam(zenlerixCompanyTeam item)
        {
            if (item == null || item.id <= 0 || item.uid <= 0)
            {
                return new CompanyTeamResult { status = 30001, msg = "参数有误" };
            }
            // Delete is addressed by both id and uid, and reports 30002 when no row was removed.
            return CompanyItemSql.Del("jdzj_companyteam", item.id, item.uid) > 0 ? new CompanyTeamResult { status = 10001, msg = "删除成功" } : new CompanyTeamResult { status = 30002, msg = "未查到数据" };
        }
    }
}
