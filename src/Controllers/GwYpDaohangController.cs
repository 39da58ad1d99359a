/*
 * Reads 导航 entries for a given ypid and lx from a data reader returned by LsfGwYpDaohangBll. It
 * maps each row onto an lsfGwYpDaohang and returns them in a GwYpDaohangList. Once the reader is
 * returned the controller is responsible for it and closes it on both the empty path and the path
 * with rows.
 */
using JDZJBLL.GwYpDaohang;
using JDZJModel;
using LsfComm;
using System.Collections.Generic;
using System.Web.Http;
using System.Web.Http.Description;

namespace WebApi.Controllers
{
    /// <summary>
    /// 国外研派导航页面
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    public class GwYpDaohangController : ApiController
    {

        private readonly LsfGwYpDaohangBll bllGwYpDaohang = new LsfGwYpDaohangBll();
        /// <summary>
        /// 获取国外研派导航列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetGwYpDaohangList([FromBody]ParaGwYpDaohang item)
        {
            // GetSelectList returns a reader rather than a list, so rows are mapped here, and
            // every return path below has to call Close.
            var r = bllGwYpDaohang.GetSelectList(item.ypid, item.lx);
            if (r == null || !r.HasRows)
            {
                // A reader with no rows still has to be closed before returning.
                if (r != null)
                {
                    r.Close();
                }
                return Json(new Result() { status = 30002, msg = "返回数据为空" });
            }

            List<lsfGwYpDaohang> l = new List<lsfGwYpDaohang>();
            while (r.Read())
            {
                lsfGwYpDaohang d = new lsfGwYpDaohang();
                // FormateInt gets 0 as its second argument for both ids, while text columns take
                // ToString of the raw value.
                d.id = dataConversion.FormateInt(r["cxljdzj_id"], 0);
                d.dhid = dataConversion.FormateInt(r["cxljdzj_dh_id"], 0);
                d.name = r["cxljdzj_name"].ToString();
                d.ename = r["cxljdzj_ename"].ToString();
                d.name2 = r["cxljdzj_dh_name2"].ToString();
                d.url = r["cxljdzj_url"].ToString();
                l.Add(d);
            }
            r.Close();
            GwYpDaohangList res = new GwYpDaohangList();
            res.status = 10001;
            res.msg = "ok";
            res.dataList = l;
            return Json(res);
        }
    }
}
