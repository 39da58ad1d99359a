/*
 * Serves a MySQL-backed product catalogue: a paged, filtered product list and the details of a
 * single product. Each action gets an open MySqlDataReader from ZenlerixCpBll, maps its columns to
 * zenlerixCp models, closes the reader and wraps the models in a CpList with status 10001. A null
 * reader, or one with no rows, yields a Result with status 30002 instead.
 */
using JDZJBLL.Cp;
using JALLARAModel;
using System;
using System.Collections.Generic;
using MySqlConnector;
using System.Web;
using System.Web.Http;
using System.Web.Http.Description;

namespace WebApi.Controllers
{
    [ApiExplorerSettingsAttribute(IgnoreApi = true)]
    public class CpController : ApiController
    {
        private readonly ZenlerixCpBll bllcp = new ZenlerixCpBll();

        /// <summary>
        /// 获取产品列表
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetCpList([FromBody] ParaCpInfo item)
        {
            //获取分页参数
            int pageIndex = item.pageIndex <= 0 ? 1 : item.pageIndex;
            // Non-positive paging input falls back to defaults. For example, pageIndex 0 or -2
            // becomes 1 and pageSize 0 becomes 10, while pageIndex 3 and pageSize 20 pass through
            // unchanged.
            int pageSize = item.pageSize <= 0 ? 10 : item.pageSize;

            // The name filter is URL-decoded before it reaches the BLL, so "a%20b" or "a+b"
            // arrives as "a b".
            string proName = System.Web.HttpContext.Current.Server.UrlDecode(item.proName);

            tempCpList temp = bllcp.GetCpList(item.ypid, item.sort1, item.sort2, proName, item.px, pageIndex, pageSize);
            // count is passed through from the BLL; it is not derived from the rows read below.
            int count = temp.count;

            MySqlDataReader dr = temp.dr;

            if (dr == null || dr.HasRows == false)
            {
                // A reader with no rows is still open, so it is closed before the early return.
                if (dr != null)
                {
                    dr.Close();
                }
                return Json<Result>(new Result
                {
                    status = 30002,
                    msg = "返回数据为空"
                });
            }
            else
            {
                List<zenlerixCp> datalist = new List<zenlerixCp>();
                while (dr.Read())
                {
                    zenlerixCp model = new zenlerixCp();

                    // Convert.ToInt32 throws on a DBNull id, while ToString turns a DBNull name or
                    // pic into an empty string.
                    model.id = Convert.ToInt32(dr["cxljdzj_id"]);
                    model.cpname = dr["cxljdzj_cpname"].ToString();

                    model.pic = dr["cxljdzj_pic"].ToString();

                    datalist.Add(model);
                }
                // Closing releases the reader; while a reader is open, no other command can run on
                // the same connection.
                dr.Close();

                CpList result = new CpList();
                result.status = 10001;
                result.msg = "ok";
                result.dataList = datalist;
                result.count = count;

                return Json<CpList>(result);
            }
        }

        /// <summary>
        /// 获取产品详情
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetCpInfo([FromBody] ParaCpInfo item)
        {
            MySqlDataReader dr = bllcp.GetCpInfo(item.ypid, item.cpid);

            if (dr == null || dr.HasRows == false)
            {
                if (dr != null)
                {
                    dr.Close();
                }
                return Json<Result>(new Result
                {
                    status = 30002,
                    msg = "返回数据为空"
                });
            }
            else
            {
                zenlerixCp model = new zenlerixCp();

                while (dr.Read())
                {
                    // The same model is overwritten on each row, so with several rows it holds the
                    // last one. ypid is copied from the request, not from the row.
                    model.ypid = item.ypid;
                    model.id = Convert.ToInt32(dr["cxljdzj_id"]);
                    model.cpname = dr["cxljdzj_cpname"].ToString();
                    // The date is formatted as year-month-day with 24-hour time; a DBNull date
                    // makes Convert.ToDateTime throw.
                    model.date = Convert.ToDateTime(dr["cxljdzj_date"]).ToString("yyyy-MM-dd HH:mm:ss");
                    model.htc = Convert.ToInt32(dr["cxljdzj_htc"]);
                    model.pic = dr["cxljdzj_pic"].ToString();
                    model.cpsm = dr["cxljdzj_cpsm"].ToString();
                    model.cpgg = dr["cxljdzj_cpgg"].ToString();
                    model.cpcd = dr["cxljdzj_cpcd"].ToString();
                    model.cpsb = dr["cxljdzj_cpsb"].ToString();
                    model.cpjg = dr["cxljdzj_cpjg"].ToString();
                    model.cpjm = dr["cxljdzj_cpjm"].ToString();
                }
                dr.Close();

                CpList result = new CpList();
                result.status = 10001;
                result.msg = "ok";
                result.data = model;

                return Json<CpList>(result);
            }
        }
    }
}
