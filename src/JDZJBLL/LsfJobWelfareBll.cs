/*
 * Lets the logged-in company manage its own welfare tags. The company id comes from the current
 * token rather than from the request, so each add or delete touches only that company's rows.
 * After a successful add or delete, the company's full tag list is returned in id order, so a
 * client can redraw without a second call.
 */
using System.Collections.Generic;
using JDZJDAL;
using JDZJModel;

namespace JDZJBLL
{
    /// <summary>
    /// 企业自定义的职位福利标签
    /// </summary>
    public class LsfJobWelfareBll
    {
        private static List<lsfJobWelfare> List(int uid)
        {
            return SqlHelper.GetList<lsfJobWelfare>("select * from jdzj_jobwelfare where cxljdzj_uid=@uid order by cxljdzj_id", new { uid });
        }

        /// <summary>
        /// 登录企业新增福利标签，返回其全部标签
        /// </summary>
        public JobWelfareResult AddJobWelfare(lsfJobWelfare item)
        {
            int uid = LsfAuthHelp.GenerateToken.GetTokenModel("").id;
            if (item == null || string.IsNullOrWhiteSpace(item.name))
                return new JobWelfareResult { status = 30001, msg = "福利名称不能为空" };
            // The trimmed name is both checked and stored, so " 五险一金 " and "五险一金" count as the
            // same tag for one company.
            string name = item.name.Trim();
            // Duplicates are checked only within one company, so different companies may use the
            // same tag name.
            if (SqlHelper.ScalarInt("select count(*) from jdzj_jobwelfare where cxljdzj_uid=@uid and cxljdzj_name=@name", new { uid, name }) > 0)
                return new JobWelfareResult { status = 30002, msg = "福利已存在" };
            int id = SqlHelper.Insert("insert into jdzj_jobwelfare (cxljdzj_uid,cxljdzj_name) values (@uid,@name)", new { uid, name });
            return new JobWelfareResult { status = 10001, msg = "添加成功", id = id, dataList = List(uid) };
        }

        /// <summary>
        /// 登录企业删除福利标签，返回其余下标签
        /// </summary>
        public JobWelfareResult DelJobWelfare(lsfJobWelfare item)
        {
            int uid = LsfAuthHelp.GenerateToken.GetTokenModel("").id;
            if (item == null || item.id <= 0)
                return new JobWelfareResult { status = 30001, msg = "参数有误" };
            // Matching on both id and uid keeps a company to its own tags. An id belonging to
            // another company, or an unknown id, removes no row and gives status 30002.
            if (SqlHelper.Execute("delete from jdzj_jobwelfare where cxljdzj_id=@id and cxljdzj_uid=@uid", new { item.id, uid }) <= 0)
                return new JobWelfareResult { status = 30002, msg = "删除失败" };
            return new JobWelfareResult { status = 10001, msg = "删除成功", id = item.id, dataList = List(uid) };
        }
    }
}
