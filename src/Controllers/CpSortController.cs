/*
 * Serves the two-level product category tree from MySQL. GetSortList reads first-level categories
 * through one BLL, and GetSort2List reads second-level ones through another, passing a parent sort
 * id. Both map reader rows to zenlerixCpSort and close the reader. They then return a CpSortList
 * with status 10001, or a Result with status 30002 when the reader is null or empty.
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
    public class CpSortController : ApiController
    {
        /// <summary>
        /// One BLL per category level; both hand back open readers that this controller has to
        /// close.
        /// </summary>
        private readonly ZenlerixCpSortBll bllcpSort = new ZenlerixCpSortBll();
        private readonly ZenlerixCpSort2Bll bllcpSort2 = new ZenlerixCpSort2Bll();

        /// <summary>
        /// 获取一级分类列表
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetSortList([FromBody] ParaCpSort item)
        {
            MySqlDataReader dr = bllcpSort.GetSortList(item.ypid, item.px);

            if (dr == null || dr.HasRows == false)
            {
                if (dr != null)
                {
                    // An empty reader is still open, so it is closed before the early return.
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
                CpSortList result = new CpSortList();
                List<zenlerixCpSort> datalist = new List<zenlerixCpSort>();
                while (dr.Read())
                {
                    zenlerixCpSort model = new zenlerixCpSort();

                    model.id = Convert.ToInt32(dr["cxljdzj_id"]);
                    // The same model type serves both levels; here name and ename come from the
                    // first-level columns.
                    model.name = dr["cxljdzj_cpsort"].ToString();
                    model.ename = dr["cxljdzj_ecpsort"].ToString();
                    datalist.Add(model);
                }
                dr.Close();

                result.status = 10001;
                result.msg = "ok";
                result.dataList = datalist;

                return Json<CpSortList>(result);
            }
        }

        /// <summary>
        /// 获取全部二级分类列表
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetSort2List([FromBody] ParaCpSort item)
        {
            // sortid is passed through to the BLL unchanged; each returned row carries its parent
            // id in cxljdzj_sort_id.
            MySqlDataReader dr = bllcpSort2.GetSort2List(item.ypid, item.sortid, item.px);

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
                CpSortList result = new CpSortList();
                List<zenlerixCpSort> datalist = new List<zenlerixCpSort>();
                while (dr.Read())
                {
                    zenlerixCpSort model = new zenlerixCpSort();

                    model.id = Convert.ToInt32(dr["cxljdzj_id"]);
                    model.name = dr["cxljdzj_cpsort2"].ToString();
                    model.ename = dr["cxljdzj_ecpsort2"].ToString();
                    // pid links each second-level entry to its first-level parent; GetSortList
                    // never sets it, so it keeps its default there.
                    model.pid = Convert.ToInt32(dr["cxljdzj_sort_id"]);
                    datalist.Add(model);
                }
                // Closed once the loop has consumed every row, before the response is built.
                dr.Close();

                result.status = 10001;
                result.msg = "ok";
                result.dataList = datalist;

                return Json<CpSortList>(result);
            }
        }

    }
}
