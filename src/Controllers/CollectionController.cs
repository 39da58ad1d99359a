/*
 * Lists saved items page by page in the same way as the presentation listing. Paging is
 * normalised, then LsfCollectionBll returns a count with an open MySqlDataReader filtered by ypid,
 * px and lan. Each row becomes an lsfCollection with id, name and collection fields, and the
 * reader is closed on both the empty path and the filled path.
 */
using JDZJBLL.Collection;
using JDZJModel;
using System.Collections.Generic;
using System.Web.Http;

namespace WebApi.Controllers
{
    //Controller模块名
    //url访问地址 ： http://域名/api/Controller模块名/方法名
    /// <summary>
    /// 收藏
    /// </summary>
    [System.Web.Http.Description.ApiExplorerSettingsAttribute(IgnoreApi = true)]
    public class CollectionController : ApiController
    {
        #region 变量声明
        /// <summary>
        /// 收藏信息处理
        /// </summary>
        private readonly LsfCollectionBll bllCollection = new LsfCollectionBll();
        #endregion

        #region 收藏
        /// <summary>
        /// 获取收藏列表
        /// </summary>
        /// <param name="item">ParaCollection</param>
        /// <returns>IHttpActionResult</returns>
        [System.Web.Http.HttpPost]
        public IHttpActionResult GetCollectionList([FromBody] ParaCollection item)
        {
            //当前页码
            int pageIndex = item.pageIndex <= 0 ? 1 : item.pageIndex;
            //每页记录数
            int pageSize = item.pageSize <= 0 ? 10 : item.pageSize;
            // pageIndex and pageSize at or below zero fall back to 1 and 10, so pageIndex -1 with
            // pageSize 20 queries page 1 with 20 rows.
            tempCollectionList bl = bllCollection.GetCollectionList(item.ypid, item.px, item.lan, pageIndex, pageSize);
            int count = bl.count;
            MySqlConnector.MySqlDataReader dr = bl.dr;
            // A positive count alone is not enough, because the reader must also exist and have
            // rows; otherwise any reader is closed and 30002 is returned.
            if (count <= 0 || dr == null || !dr.HasRows)
            {
                if (dr != null)
                    dr.Close();
                Result modelR = new Result
                {
                    status = 30002,
                    msg = "返回数据为空"
                };
                return Json(modelR);
            }
            else
            {
                List<lsfCollection> collectionList = new List<lsfCollection>();
                while (dr.Read())
                {
                    lsfCollection model = new lsfCollection();
                    // A DBNull id makes Convert.ToInt32 throw, while a DBNull name or collection
                    // becomes an empty string through ToString.
                    model.id = System.Convert.ToInt32(dr["cxljdzj_id"]);
                    model.name = dr["cxljdzj_name"].ToString();
                    model.collection = dr["cxljdzj_collection"].ToString();
                    collectionList.Add(model);
                }
                // The reader is closed after the last row and before the list is wrapped in
                // CollectionList with status 10001.
                dr.Close();
                CollectionList result = new CollectionList { status = 10001, msg = "ok", dataList = collectionList };
                return Json(result);
            }
        }
        #endregion
    }
}
