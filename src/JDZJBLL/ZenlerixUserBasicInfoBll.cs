/*
 * Handles the personal-info row of each user in jdzj_userbasicinfo: counting it, creating an empty
 * row at registration, and reading the name and photo that ZenlerixUserBll.FillInfo shows.
 */
using JDZJDAL;
using MySqlConnector;

namespace JDZJBLL
{
    /// <summary>
    /// 个人基本信息（账号开通）
    /// </summary>
    public class ZenlerixUserBasicInfoBll
    {
        /// <summary>
        /// 个人基本信息条数
        /// </summary>
        public int CheckPersonalAccountBasicInfo(int uid)
        {
            return SqlHelper.ScalarInt("select count(*) from jdzj_userbasicinfo where cxljdzj_uid=@uid", new { uid });
        }

        /// <summary>
        /// 开通个人基本信息，返回新 id
        /// </summary>
        public int AddPersonalAccountBasicInfo(int uid)
        {
            return SqlHelper.Insert("insert into jdzj_userbasicinfo (cxljdzj_uid) values (@uid)", new { uid });
        }

        /// <summary>
        /// 用户名称与头像（列 ub_Name2、ub_photo）
        /// </summary>
        public MySqlDataReader GetSelectOfGetDanweiNewsListByPage(int uid)
        {
            // Returns an open reader with aliased columns; the caller must dispose it, as FillInfo
            // does with using.
            return SqlHelper.Reader("select cxljdzj_name2 as ub_Name2, cxljdzj_photo as ub_photo from jdzj_userbasicinfo where cxljdzj_uid=@uid limit 1", new { uid });
        }
    }
}
