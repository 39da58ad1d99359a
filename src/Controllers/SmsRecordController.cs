/*
 * Serves SMS records in two ways. SaveSmsRecord hands an encrypted payload to LsfSmsRecordBll and
 * returns its dictionary. GetsmsList builds a list from App_Data/smsList.json, reading the file
 * from disk on every call.
 */
using JDZJBLL;
using JDZJModel;
using LitJson;
using LsfComm;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Description;
using System.Web;
using System.IO;
using LsfAuthHelp;

namespace WebApi.Controllers
{
    /// <summary>
    /// 短信记录管理
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    public class SmsRecordController : ApiController
    {  
        /// <summary>
        /// 保存短信记录
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult SaveSmsRecord([FromBody] ParaEncrypt item)
        {
            LsfSmsRecordBll bll = new LsfSmsRecordBll();
            Dictionary<string, object> data = new Dictionary<string, object>();
            // The dictionary returned by SaveSmsRecord1 is the whole response body, so its status
            // and message fields come from the BLL.
            data = bll.SaveSmsRecord1(item);
            return Json(data);
        }



        /// <summary>
        /// 获取短信列表
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetsmsList()
        {
            List<lsfSmsrecord> list = new List<lsfSmsrecord>();

            // The file is read in full each request; File.ReadAllText throws if it does not exist,
            // so only an empty file reaches the 30001 branch.
            string strJson = System.IO.File.ReadAllText(HttpContext.Current.Server.MapPath("~/App_Data/smsList.json"));
            if (string.IsNullOrEmpty(strJson))
            {
                return Json(new Result { status = 30001, msg = "未查数据" });
            }
            // The content is treated as an array; each element must supply smsid, count and price.
            JsonData jd = LitJson.JsonMapper.ToObject(strJson);

            if (jd == null || jd.Count <= 0)
            {
                return Json(new Result { status = 30001, msg = "未查数据" });
            }
            for (int i = 0; i < jd.Count; i++)
            {
                lsfSmsrecord item = new lsfSmsrecord();
                // Each field passes through FormateInt with 0 as its second argument; smsid is
                // stored in id, e.g. {smsid:3,count:100,price:5} becomes id 3, count 100, price 5.
                item.id = dataConversion.FormateInt(jd[i]["smsid"],0);
                item.count = dataConversion.FormateInt(jd[i]["count"],0);
                item.price = dataConversion.FormateInt(jd[i]["price"],0);

                list.Add(item);
            }
            // Wrapped with status 10001 only when at least one element was read, since an empty
            // array returned 30001 above.
            SmsrecordResult result = new SmsrecordResult();
            result.status = 10001;
            result.msg = "ok";
            result.dataList = list;
            return Json(result);
            
        }
    }
}
