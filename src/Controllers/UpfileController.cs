/*
 * Pages uploaded-file records. The BLL runs the query and returns a total count plus an open
 * MySqlDataReader. This action maps each row to lsfUpfile, closes the reader, and returns the page
 * together with the total.
 */
using JDZJBLL.Upfile;
using JDZJModel;
using LsfComm;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Description;
using MySqlConnector;
using System.Web;

namespace WebApi.Controllers
{
    /// <summary>
    /// 上传文件控制器
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    public class UpfileController : ApiController
    {
        LsfUpfileBll bllUpfile = new LsfUpfileBll();
        #region 获取上传文件列表 +IHttpActionResult GetFileList(ParaUpfile item)
        /// <summary>
        /// 获取上传文件列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetFileList([FromBody] ParaUpfile item)
        {
            // Non-positive paging falls back to page 1 of 10, e.g. pageIndex 0 and pageSize -5
            // become 1 and 10.
            int pageIndex = item.pageIndex <= 0 ? 1 : item.pageIndex;
            int pageSize = item.pageSize <= 0 ? 10 : item.pageSize;
            // fileName is URL-decoded here before it reaches the BLL.
            tempUpfileList resultlist = bllUpfile.GetUpfileList(item.ypid, HttpContext.Current.Server.UrlDecode(item.fileName), item.lan, pageIndex, pageSize);
            int count = resultlist.count;
            MySqlDataReader dr = resultlist.dr;
            // This action closes the reader it received, both on this early-return path and after
            // the loop below.
            if (count <= 0 || dr ==null || !dr.HasRows)
            {
                if (dr != null)
                {
                    dr.Close();
                }
                return Json(new Result { status = 30002, msg = "返回数据为空" });
            }
            List<lsfUpfile> list = new List<lsfUpfile>();
            while (dr.Read())
            {
                lsfUpfile model = new lsfUpfile();
                // Columns are read by their cxljdzj_ names; the date is re-emitted as yyyy-MM-dd
                // HH:mm:ss text.
                model.id = Convert.ToInt32(dr["cxljdzj_id"]);
                model.filename = dr["cxljdzj_filename"].ToString();
                model.filesize = dr["cxljdzj_filesize"].ToString();
                model.fileadd = dr["cxljdzj_fileadd"].ToString();
                model.date = Convert.ToDateTime(dr["cxljdzj_date"]).ToString("yyyy-MM-dd HH:mm:ss");
                list.Add(model);
            }
            dr.Close();

            UpfileList result = new UpfileList();
            result.status = 10001;
            result.msg = "ok";
            result.dataList = list;
            // count is the BLL's total and is kept separate from the number of rows in dataList.
            result.count = count;
            return Json(result);
        }
        #endregion
    }
}
