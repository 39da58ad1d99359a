/*
 * Lists product topic types under a parent pid read from an AES-encrypted JSON payload. Both
 * public methods go through Category and differ only in their SQL. The second adds, for each type,
 * a count of its product groups in jdzj_shangchengproductzu.
 */
using System.Collections.Generic;
using JDZJDAL;
using JDZJModel;

namespace JDZJBLL
{
    /// <summary>
    /// 商品专题类型
    /// </summary>
    public class LsfShangchengProductZuBll
    {
        /// <summary>
        /// 商品专题类型：加密参数 {pid}
        /// </summary>
        public object GetCategory1List(ParaEncrypt item)
        {
            return Category(item, "select * from jdzj_shangchengproducttype where cxljdzj_pid=@pid order by cxljdzj_sort,cxljdzj_id");
        }

        /// <summary>
        /// 商品专题类型（新接口）：加密参数 {pid}，带各类型的产品组数
        /// </summary>
        public object GetCategory1List2(ParaEncrypt item)
        {
            // cxljdzj_count comes from a correlated subquery that is evaluated for each type row.
            return Category(item, "select t.*,(select count(*) from jdzj_shangchengproductzu z where z.cxljdzj_productcatid=t.cxljdzj_id) as cxljdzj_count from jdzj_shangchengproducttype t where t.cxljdzj_pid=@pid order by t.cxljdzj_sort,t.cxljdzj_id");
        }

        private static object Category(ParaEncrypt item, string sql)
        {
            // A null item, or a decryption that yields null, returns 30001. Only the decrypted pid
            // is used as a query parameter.
            var para = item == null ? null : LsfComm.AESOperator.DecryptJson<lsfShangchengProductType>(item.data);
            if (para == null)
            {
                return new Dictionary<string, object> { { "status", 30001 }, { "msg", "参数有误" } };
            }
            var list = SqlHelper.GetList<lsfShangchengProductType>(sql, new { para.pid });
            // A parent with no child types returns 30002 instead of an empty dataList.
            if (list.Count == 0)
            {
                return new Dictionary<string, object> { { "status", 30002 }, { "msg", "返回数据为空" } };
            }
            return new Dictionary<string, object> { { "status", 10001 }, { "msg", "ok" }, { "dataList", list } };
        }
    }
}
