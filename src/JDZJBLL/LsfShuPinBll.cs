/*
 * Stores talent-platform postings in jdzj_shupin, with each row managed by its id and a password
 * kept in the same row. Insert returns the new id. Update and Delete match on both id and password
 * and return the affected rows, so a wrong password shows up as 0 rather than as an error. Exist
 * counts matches but ignores rows whose stored password is empty. GetList and GetSelect return
 * response dictionaries, or null when nothing is found.
 */
using System.Collections.Generic;
using JDZJDAL;
using JDZJModel;

namespace JDZJBLL
{
    /// <summary>
    /// 人才管理平台：发布的信息以 id 与密码管理
    /// </summary>
    public class LsfShuPinBll
    {
        /// <summary>
        /// 发布，返回新 id
        /// </summary>
        public int Insert(ParaShuPin item)
        {
            // A null pwd or jsdate is stored as an empty string, and a row stored with an empty
            // password can never pass Exist.
            return SqlHelper.Insert("insert into jdzj_shupin (cxljdzj_pwd,cxljdzj_name,cxljdzj_num,cxljdzj_coname,cxljdzj_lxr,cxljdzj_phone,cxljdzj_email,cxljdzj_sheng,cxljdzj_shi,cxljdzj_xian,cxljdzj_jie,cxljdzj_address,cxljdzj_des,cxljdzj_jsdate) values (@pwd,@name,@num,@coname,@lxr,@phone,@email,@sheng,@shi,@xian,@jie,@address,@des,@jsdate)",
                new { pwd = item.pwd ?? "", item.name, item.num, item.coname, item.lxr, item.phone, item.email, item.sheng, item.shi, item.xian, item.jie, item.address, item.des, jsdate = item.jsdate ?? "" });
        }

        /// <summary>
        /// 修改（id 与密码相符时）
        /// </summary>
        public int Update(ParaShuPin item)
        {
            // jsdate is taken from jsdata first, then jsdate, then an empty string; the password
            // is only matched here and is never changed.
            return SqlHelper.Execute("update jdzj_shupin set cxljdzj_name=@name,cxljdzj_num=@num,cxljdzj_coname=@coname,cxljdzj_lxr=@lxr,cxljdzj_phone=@phone,cxljdzj_email=@email,cxljdzj_sheng=@sheng,cxljdzj_shi=@shi,cxljdzj_xian=@xian,cxljdzj_jie=@jie,cxljdzj_address=@address,cxljdzj_des=@des,cxljdzj_jsdate=@jsdate where cxljdzj_id=@id and cxljdzj_pwd=@pwd",
                new { item.id, item.pwd, item.name, item.num, item.coname, item.lxr, item.phone, item.email, item.sheng, item.shi, item.xian, item.jie, item.address, item.des, jsdate = item.jsdata ?? item.jsdate ?? "" });
        }

        /// <summary>
        /// 删除（id 与密码相符时）
        /// </summary>
        public int Delete(int id, string pwd)
        {
            return SqlHelper.Execute("delete from jdzj_shupin where cxljdzj_id=@id and cxljdzj_pwd=@pwd", new { id, pwd });
        }

        /// <summary>
        /// 登录：id 与密码相符的条数
        /// </summary>
        public int Exist(int id, string pwd)
        {
            // The extra pwd<>'' condition rejects rows saved with an empty password, even when an
            // empty password is supplied.
            return SqlHelper.ScalarInt("select count(*) from jdzj_shupin where cxljdzj_id=@id and cxljdzj_pwd=@pwd and cxljdzj_pwd<>''", new { id, pwd });
        }

        /// <summary>
        /// 分页列表 {page,pagesize}，无数据时返回 null
        /// </summary>
        public object GetList(ParaShuPin item)
        {
            // Page and size default to 1 and 10 when the item is null or the value is not
            // positive; page 3 with size 10 skips 20 rows.
            int page = item == null || item.page <= 0 ? 1 : item.page;
            int pagesize = item == null || item.pagesize <= 0 ? 10 : item.pagesize;
            var list = SqlHelper.GetList<lsfShuPin>("select * from jdzj_shupin order by cxljdzj_id desc limit @skip,@take", new { skip = (page - 1) * pagesize, take = pagesize });
            // An empty page returns null before counting, so a page past the end gives null rather
            // than a dictionary with a count.
            if (list.Count <= 0)
            {
                return null;
            }
            // The count covers the whole table, not just the returned page.
            int count = SqlHelper.ScalarInt("select count(*) from jdzj_shupin");
            return new Dictionary<string, object> { { "status", 10001 }, { "msg", "ok" }, { "count", count }, { "dataList", list } };
        }

        /// <summary>
        /// 详情 {id}，无数据时返回 null
        /// </summary>
        public object GetSelect(ParaShuPin item)
        {
            var model = SqlHelper.GetModel<lsfShuPin>("select * from jdzj_shupin where cxljdzj_id=@id", new { item.id });
            if (model == null)
            {
                return null;
            }
            return new Dictionary<string, object> { { "status", 10001 }, { "msg", "ok" }, { "data", model } };
        }
    }
}
