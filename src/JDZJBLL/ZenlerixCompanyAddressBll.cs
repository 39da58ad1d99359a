/*
 * Keeps a company's work addresses in jdzj_companyaddress. Listing, adding and editing take the
 * company user id from the current login token via GenerateToken.GetTokenModel, so the rows they
 * touch belong to the logged-in account. Deletion takes the uid as an argument instead. Status
 * 10001 means success, 30001 means bad input or an empty list, and 30002 means nothing was
 * written.
 */
using System.Collections.Generic;
using JALLARAModel;
using JDZJDAL;

namespace JDZJBLL
{
    /// <summary>
    /// 单位工作地址
    /// </summary>
    public class ZenlerixCompanyAddressBll
    {
        /// <summary>
        /// 登录企业的地址列表
        /// </summary>
        public Dictionary<string, object> GetCompanyAddressList()
        {
            int uid = ZenlerixAuthHelp.GenerateToken.GetTokenModel("").id;
            // Rows come newest first by id.
            var list = SqlHelper.GetList<zenlerixCompanyAddress>("select * from jdzj_companyaddress where cxljdzj_uid=@uid order by cxljdzj_id desc", new { uid });
            if (list.Count <= 0)
                return new Dictionary<string, object> { { "status", 30001 }, { "msg", "未查到数据" } };
            return new Dictionary<string, object> { { "status", 10001 }, { "msg", "ok" }, { "dataList", list } };
        }

        /// <summary>
        /// 添加地址
        /// </summary>
        public Result AddCompanyAddress(zenlerixCompanyAddress item)
        {
            int uid = ZenlerixAuthHelp.GenerateToken.GetTokenModel("").id;
            // Only address is required; province, city, county and coordinates are inserted as
            // given.
            if (item == null || string.IsNullOrEmpty(item.address))
                return new Result() { status = 30001, msg = "参数有误" };
            int id = SqlHelper.Insert("insert into jdzj_companyaddress (cxljdzj_uid,cxljdzj_province,cxljdzj_city,cxljdzj_county,cxljdzj_address,cxljdzj_lng,cxljdzj_lat) values (@uid,@province,@city,@county,@address,@lng,@lat)",
                new { uid, item.province, item.city, item.county, item.address, item.lng, item.lat });
            if (id <= 0)
                return new Result() { status = 30002, msg = "添加失败" };
            // On success, msg carries the new address id as text, such as "42", instead of a
            // message.
            return new Result() { status = 10001, msg = id.ToString() };
        }

        /// <summary>
        /// 修改地址
        /// </summary>
        public Result EditCompanyAddress(zenlerixCompanyAddress item)
        {
            int uid = ZenlerixAuthHelp.GenerateToken.GetTokenModel("").id;
            if (item == null || item.id <= 0 || string.IsNullOrEmpty(item.address))
                return new Result() { status = 30001, msg = "参数有误" };
            // The uid condition limits edits to the logged-in company's own addresses. An id
            // belonging to another account updates 0 rows and is reported as failure.
            int n = SqlHelper.Execute("update jdzj_companyaddress set cxljdzj_province=@province,cxljdzj_city=@city,cxljdzj_county=@county,cxljdzj_address=@address,cxljdzj_lng=@lng,cxljdzj_lat=@lat where cxljdzj_id=@id and cxljdzj_uid=@uid",
                new { item.province, item.city, item.county, item.address, item.lng, item.lat, item.id, uid });
            if (n <= 0)
                return new Result() { status = 30002, msg = "修改失败" };
            return new Result() { status = 10001, msg = "修改成功" };
        }

        /// <summary>
        /// 删除地址，返回影响行数
        /// </summary>
        public int DelCompanyAddress(int uid, int id)
        {
            // Here the uid comes from the caller, not the token. The method returns 0 when the id
            // does not exist or belongs to another uid.
            return SqlHelper.Execute("delete from jdzj_companyaddress where cxljdzj_id=@id and cxljdzj_uid=@uid", new { id, uid });
        }
    }
}
