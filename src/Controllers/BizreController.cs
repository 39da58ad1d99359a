/*
 * Lists presentation sessions page by page. The action normalises paging and gets a row count plus
 * an open MySqlDataReader from LsfBizreBll. It then copies each row's id, name and pic columns
 * into lsfBizre objects. The reader is closed on both the empty path and the filled path before
 * replying.
 */
using JDZJBLL.Bizre;
using JDZJModel;
using System.Collections.Generic;
using System.Web.Http;

namespace WebApi.Controllers
{
    //Controller模块名
    //url访问地址 ： http://域名/api/Controller模块名/方法名
    /// <summary>
    /// 宣讲
    /// </summary>
    [System.Web.Http.Description.ApiExplorerSettingsAttribute(IgnoreApi = true)]
    public class BizreController : ApiController
    {
        #region 变量声明
        /// <summary>
        /// 宣讲信息处理
        /// </summary>
        private readonly LsfBizreBll bllBizre = new LsfBizreBll();
        #endregion

        #region 宣讲
        /// <summary>
        /// 获取宣讲列表
        /// </summary>
        /// <param name="item">ParaBizre</param>
        /// <returns>IHttpActionResult</returns>
        [System.Web.Http.HttpPost]
        public IHttpActionResult GetBizreList([FromBody] ParaBizre item)
        {
            //当前页码
            int pageIndex = item.pageIndex <= 0 ? 1 : item.pageIndex;
            //每页记录数
            int pageSize = item.pageSize <= 0 ? 10 : item.pageSize;
            // A pageIndex or pageSize of zero or below falls back to 1 and 10, so pageIndex 0 with
            // pageSize -5 queries page 1 with 10 rows.
            tempBizreList bl = bllBizre.GetBizreList(item.ypid, item.px, pageIndex, pageSize);
            int count = bl.count;
            MySqlConnector.MySqlDataReader dr = bl.dr;
            // A non-positive count, a missing reader or a reader without rows each give 30002, and
            // an existing reader is closed before that reply.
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
                List<lsfBizre> bizreList = new List<lsfBizre>();
                while (dr.Read())
                {
                    lsfBizre model = new lsfBizre();
                    // Convert.ToInt32 throws on a DBNull id, while ToString on a DBNull name or
                    // pic yields an empty string.
                    model.id = System.Convert.ToInt32(dr["cxljdzj_id"]);
                    model.name = dr["cxljdzj_name"].ToString();
                    model.pic = dr["cxljdzj_pic"].ToString();
                    bizreList.Add(model);
                }
                // The reader is closed once the loop has consumed every row and before the
                // response is built.
                dr.Close();
                BizreList result = new BizreList { status = 10001, msg = "ok", dataList = bizreList };
                return Json(result);
            }
        }
        #endregion
    }
}
