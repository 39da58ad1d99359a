/*
 * Serves fixed informational text and per-app release metadata to mobile clients through one Web
 * API controller. Most actions read a small JSON file from App_Data on every request, pull named
 * keys out with LitJson, and copy them into a zenlerixVersion or zenlerixAbout model. That model
 * is wrapped in a result envelope whose status is 10001 with msg "ok" on success, or 30001 when
 * the file is empty or its array has no entries. The download actions skip the envelope and stream
 * an .apk from App_Data straight through HttpContext.Current.Response. No state is shared between
 * actions and nothing is cached, so replacing a JSON or .apk file changes the answer on the next
 * request.
 */
using LitJson;
using ZenlerixComm;
using JALLARAModel;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Web;
using System.Web.Http;
using System.Web.UI;

namespace WebApi.Controllers
{
    /// <summary>
    /// Hides every action of this controller from ApiExplorer, so none of them appear in generated
    /// API descriptions or help pages; routing still reaches them as usual.
    /// </summary>
    [System.Web.Http.Description.ApiExplorerSettings(IgnoreApi = true)]
    public class AboutController : ApiController
    {
        #region 关于

        /// <summary>
        /// 关于我们
        /// </summary>
        [HttpPost]
        public IHttpActionResult About()
        {
            // The whole reply is built from literals, with no file or database read, so changing
            // the contact fields or the text means editing and redeploying this method.
            JALLARAModel.zenlerixAbout model = new JALLARAModel.zenlerixAbout();
            model.tel = "400-0000-000";
            model.web = "www.jobsite.example";
            // Four numbered paragraphs are joined with <br> markup rather than newline characters,
            // so the client receives one HTML-style string in Content.
            model.Content = "1、首先，面向全国，主打手机app招聘，今日招，明日到，一切为了人才就业方便。星才联盟模式是联合全国600多家地方人才网，其手机端应用联盟为星才。地方人才求职特点是：个人求职以住所为中心，向周边1公里范围求职。而高端人才及高校应届毕业生则面向产业，往高端发达地区全国性的流动。所以星才手机端可理解为招聘行业的今日头条。app经算法形成千人千面。满足各类人才的求职需求。"
                + "<br>2、面向用户除了800万应届毕业生，还有各机关事业单位，企业人事，高校就业处及社会求职人员。在校招方面涵盖了所有985 / 211院校的及众多高校宣讲会信息、校园招聘信息，每年为近千万毕业生提供最全面的、准确、有效的招聘信息。在社招中拥有3年经验以上的人才库1亿3000万个，提供全方位的职业咨询规划，心理咨询，简历化优与职业培训等服务。星才网注册角色为个人与企业涵盖15种角色。"
                + "<br>3、覆盖全国30余地区2400多所高校，重点城市覆盖率已接近93％，部分地区学生覆盖率达到85％，其中超过70％为本科以上学生，超过50 % 理工科背景学生，总计在全国每年拥有超过800w学生用户，3个以上经验社会人才1亿3000万简历库，在线招工企业活跃达到300万家。"
                + "<br>4、星才联盟的行业地位:流量在国内主流社招平台排名前五，校招排名前三，视频招聘排名第一。日PV400万次，年投递量5200万次。";
            // Only data is filled here and dataList is left at whatever default AboutResult has,
            // the reverse of GetDailishang, which fills dataList instead.
            JALLARAModel.AboutResult st = new JALLARAModel.AboutResult();
            // 10001 paired with msg "ok" is the success pair used by every envelope-returning
            // action in this controller.
            st.status = 10001;
            st.msg = "ok";
            st.data = model;
            return Json(st);
        }

        /// <summary>
        /// 获取今日招聘最新版本
        /// </summary>
        [HttpPost]
        public IHttpActionResult AndroidVersion()
        {
            // MapPath resolves the app-relative path against the site root on each call, so an
            // edited androidVersion.json is picked up by the next request. A missing file makes
            // ReadAllText throw rather than reach the 30001 branch below.
            var strJson = System.IO.File.ReadAllText(HttpContext.Current.Server.MapPath("~/App_Data/androidVersion.json"));
            // Only a zero-length file takes this branch; whitespace-only or malformed content goes
            // on to JsonMapper.ToObject.
            if (string.IsNullOrEmpty(strJson))
            {
                // The no-data reply uses the base Result type, so it carries status and msg but no
                // data object for the client to read.
                return Json(new Result { status = 30001, msg = "未查到版本信息" });
            }
            // The file is expected to be one JSON object holding the keys version, url and
            // message.
            JsonData jrdata = JsonMapper.ToObject(strJson);//转换为json类型
            zenlerixVersion model = new zenlerixVersion();
            // The string indexer looks each key up in the parsed object, so all three keys must be
            // present; ToString on a node gives its value as text.
            model.version = jrdata["version"].ToString();
            model.url = jrdata["url"].ToString();
            // The file's message key lands in the model's msg field, which is separate from the
            // envelope's own msg "ok" set a few lines below.
            model.msg = jrdata["message"].ToString();
            // Every version action shares this shape: status and msg at the top level, with the
            // version model nested under data.
            JALLARAModel.VersionResult vr = new JALLARAModel.VersionResult();
            vr.status = 10001;
            vr.msg = "ok";
            vr.data = model;
            return Json(vr);
        }
        /// <summary>
        /// 获取今日招聘ios最新版本
        /// </summary>
        [HttpPost]
        public IHttpActionResult IosVersion()
        {
            // Same flow as AndroidVersion, differing only in the file it reads; any change to the
            // reply shape has to be repeated in each of these copies.
            var strJson = System.IO.File.ReadAllText(HttpContext.Current.Server.MapPath("~/App_Data/iosVersion.json"));
            if (string.IsNullOrEmpty(strJson))
            {
                return Json(new Result { status = 30001, msg = "未查到版本信息" });
            }
            JsonData jrdata = JsonMapper.ToObject(strJson);//转换为json类型
            zenlerixVersion model = new zenlerixVersion();
            // Worked example: a file holding {"version":"2.1.0","url":"…","message":"fixes"}
            // yields data.version "2.1.0" and data.msg "fixes", with data.url copied as given.
            model.version = jrdata["version"].ToString();
            model.url = jrdata["url"].ToString();
            model.msg = jrdata["message"].ToString();
            JALLARAModel.VersionResult vr = new JALLARAModel.VersionResult();
            vr.status = 10001;
            vr.msg = "ok";
            vr.data = model;
            return Json(vr);
        }

        /// <summary>
        /// 下载今日招聘
        /// </summary>
        [System.Web.Http.HttpGet]
        public void AndroidDownload()
        {
            // fileName only sets the name the client saves under; the path on disk is given
            // separately on the next line, so the two can differ.
            var fileName = "belronex.apk";//客户端保存的文件名
            // Constructing FileInfo does not open the file; a missing .apk first shows up when
            // Length is read for the Content-Length header.
            FileInfo fileInfo = new FileInfo(HttpContext.Current.Server.MapPath("~/App_Data/belronex.apk"));
            // Clearing buffered output, content and headers first ensures that nothing written
            // earlier in the pipeline ends up ahead of the binary body.
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ClearContent();
            HttpContext.Current.Response.ClearHeaders();
            // An attachment disposition combined with application/octet-stream tells browsers to
            // save the body as a file rather than display it.
            HttpContext.Current.Response.AddHeader("Content-Disposition", "attachment;filename=" + fileName);
            // Content-Length is the file size on disk; for example, a 25165824-byte file sends the
            // header value "25165824".
            HttpContext.Current.Response.AddHeader("Content-Length", fileInfo.Length.ToString());
            HttpContext.Current.Response.AddHeader("Content-Transfer-Encoding", "binary");
            HttpContext.Current.Response.ContentType = "application/octet-stream";
            HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.GetEncoding("gb2312");
            // WriteFile sends the file through the response, and the following Flush pushes it to
            // the client before the request is ended.
            HttpContext.Current.Response.WriteFile(fileInfo.FullName);
            HttpContext.Current.Response.Flush();
            // Response.End stops the request after the flush (in classic ASP.NET by raising
            // ThreadAbortException), so Web API writes nothing further for this void action.
            HttpContext.Current.Response.End();
        }


        /// <summary>
        /// 获取查汇通最新版本
        /// </summary>
        [HttpPost]
        public IHttpActionResult CompanyAndroidVersion()
        {
            // Reads companyAndroidVersion.json under the same three-key contract of version, url
            // and message as AndroidVersion.
            var strJson = System.IO.File.ReadAllText(HttpContext.Current.Server.MapPath("~/App_Data/companyAndroidVersion.json"));
            if (string.IsNullOrEmpty(strJson))
            {
                return Json(new Result { status = 30001, msg = "未查到版本信息" });
            }
            // The parse happens only after the empty-file check, so a zero-length file never
            // reaches JsonMapper.
            JsonData jrdata = JsonMapper.ToObject(strJson);//转换为json类型
            zenlerixVersion model = new zenlerixVersion();
            model.version = jrdata["version"].ToString();
            model.url = jrdata["url"].ToString();
            model.msg = jrdata["message"].ToString();
            JALLARAModel.VersionResult vr = new JALLARAModel.VersionResult();
            vr.status = 10001;
            vr.msg = "ok";
            vr.data = model;
            return Json(vr);
        }
        /// <summary>
        /// 获取查汇通ios最新版本
        /// </summary>
        [HttpPost]
        public IHttpActionResult CompanyIosVersion()
        {
            // Reads companyIosVersion.json; the file format and both reply envelopes match the
            // other version actions.
            var strJson = System.IO.File.ReadAllText(HttpContext.Current.Server.MapPath("~/App_Data/companyIosVersion.json"));
            if (string.IsNullOrEmpty(strJson))
            {
                return Json(new Result { status = 30001, msg = "未查到版本信息" });
            }
            JsonData jrdata = JsonMapper.ToObject(strJson);//转换为json类型
            zenlerixVersion model = new zenlerixVersion();
            model.version = jrdata["version"].ToString();
            model.url = jrdata["url"].ToString();
            model.msg = jrdata["message"].ToString();
            JALLARAModel.VersionResult vr = new JALLARAModel.VersionResult();
            vr.status = 10001;
            vr.msg = "ok";
            vr.data = model;
            return Json(vr);
        }

        /// <summary>
        /// 下载查汇通
        /// </summary>
        [System.Web.Http.HttpGet]
        public void CompanyAndroidDownload()
        {
            // Here the saved name and the on-disk name are identical, so renaming the .apk file
            // means changing both strings together.
            var fileName = "belronexCompany.apk";//客户端保存的文件名
            FileInfo fileInfo = new FileInfo(HttpContext.Current.Server.MapPath("~/App_Data/belronexCompany.apk"));
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ClearContent();
            HttpContext.Current.Response.ClearHeaders();
            HttpContext.Current.Response.AddHeader("Content-Disposition", "attachment;filename=" + fileName);
            HttpContext.Current.Response.AddHeader("Content-Length", fileInfo.Length.ToString());
            HttpContext.Current.Response.AddHeader("Content-Transfer-Encoding", "binary");
            HttpContext.Current.Response.ContentType = "application/octet-stream";
            // The encoding setting is repeated verbatim in every download action in this
            // controller.
            HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.GetEncoding("gb2312");
            HttpContext.Current.Response.WriteFile(fileInfo.FullName);
            HttpContext.Current.Response.Flush();
            HttpContext.Current.Response.End();
        }

        /// <summary>
        /// 获取高校招聘最新版本
        /// </summary>
        [HttpPost]
        public IHttpActionResult ByjAndroidVersion()
        {
            // Reads byjAndroidVersion.json; the flow is identical to AndroidVersion apart from the
            // path.
            var strJson = System.IO.File.ReadAllText(HttpContext.Current.Server.MapPath("~/App_Data/byjAndroidVersion.json"));
            if (string.IsNullOrEmpty(strJson))
            {
                return Json(new Result { status = 30001, msg = "未查到版本信息" });
            }
            // Parsed result must be a JSON object, since the following lines index it by key name.
            JsonData jrdata = JsonMapper.ToObject(strJson);//转换为json类型
            zenlerixVersion model = new zenlerixVersion();
            model.version = jrdata["version"].ToString();
            model.url = jrdata["url"].ToString();
            model.msg = jrdata["message"].ToString();
            JALLARAModel.VersionResult vr = new JALLARAModel.VersionResult();
            vr.status = 10001;
            vr.msg = "ok";
            vr.data = model;
            return Json(vr);
        }
        /// <summary>
        /// 获取高校招聘ios最新版本
        /// </summary>
        [HttpPost]
        public IHttpActionResult ByjIosVersion()
        {
            // Reads byjIosVersion.json; its success and no-data replies have the same shape as
            // those of the other version actions.
            var strJson = System.IO.File.ReadAllText(HttpContext.Current.Server.MapPath("~/App_Data/byjIosVersion.json"));
            if (string.IsNullOrEmpty(strJson))
            {
                return Json(new Result { status = 30001, msg = "未查到版本信息" });
            }
            JsonData jrdata = JsonMapper.ToObject(strJson);//转换为json类型
            zenlerixVersion model = new zenlerixVersion();
            model.version = jrdata["version"].ToString();
            model.url = jrdata["url"].ToString();
            model.msg = jrdata["message"].ToString();
            JALLARAModel.VersionResult vr = new JALLARAModel.VersionResult();
            vr.status = 10001;
            vr.msg = "ok";
            vr.data = model;
            return Json(vr);
        }

        /// <summary>
        /// 下载高校招聘
        /// </summary>
        [System.Web.Http.HttpGet]
        public void ByjAndroidDownload()
        {
            // Serves byj.apk from App_Data under the same name; the response is built exactly as
            // in AndroidDownload.
            var fileName = "byj.apk";//客户端保存的文件名
            FileInfo fileInfo = new FileInfo(HttpContext.Current.Server.MapPath("~/App_Data/byj.apk"));
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ClearContent();
            HttpContext.Current.Response.ClearHeaders();
            HttpContext.Current.Response.AddHeader("Content-Disposition", "attachment;filename=" + fileName);
            HttpContext.Current.Response.AddHeader("Content-Length", fileInfo.Length.ToString());
            HttpContext.Current.Response.AddHeader("Content-Transfer-Encoding", "binary");
            HttpContext.Current.Response.ContentType = "application/octet-stream";
            HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.GetEncoding("gb2312");
            HttpContext.Current.Response.WriteFile(fileInfo.FullName);
            HttpContext.Current.Response.Flush();
            HttpContext.Current.Response.End();
        }


        /// <summary>
        /// 获取Xyh最新版本
        /// </summary>
        [HttpPost]
        public IHttpActionResult IxvotecAndroidVersion()
        {
            // Reads ixvotecAndroidVersion.json with the same version, url and message keys.
            var strJson = System.IO.File.ReadAllText(HttpContext.Current.Server.MapPath("~/App_Data/ixvotecAndroidVersion.json"));
            if (string.IsNullOrEmpty(strJson))
            {
                return Json(new Result { status = 30001, msg = "未查到版本信息" });
            }
            JsonData jrdata = JsonMapper.ToObject(strJson);//转换为json类型
            zenlerixVersion model = new zenlerixVersion();
            model.version = jrdata["version"].ToString();
            model.url = jrdata["url"].ToString();
            model.msg = jrdata["message"].ToString();
            JALLARAModel.VersionResult vr = new JALLARAModel.VersionResult();
            vr.status = 10001;
            vr.msg = "ok";
            vr.data = model;
            return Json(vr);
        }
        /// <summary>
        /// 获取Xyh ios最新版本
        /// </summary>
        [HttpPost]
        public IHttpActionResult IxvotecIosVersion()
        {
            // Reads ixvotecIosVersion.json; an empty file answers status 30001, and a populated
            // one answers 10001 with the model under data.
            var strJson = System.IO.File.ReadAllText(HttpContext.Current.Server.MapPath("~/App_Data/ixvotecIosVersion.json"));
            if (string.IsNullOrEmpty(strJson))
            {
                return Json(new Result { status = 30001, msg = "未查到版本信息" });
            }
            JsonData jrdata = JsonMapper.ToObject(strJson);//转换为json类型
            zenlerixVersion model = new zenlerixVersion();
            model.version = jrdata["version"].ToString();
            model.url = jrdata["url"].ToString();
            model.msg = jrdata["message"].ToString();
            JALLARAModel.VersionResult vr = new JALLARAModel.VersionResult();
            vr.status = 10001;
            vr.msg = "ok";
            vr.data = model;
            return Json(vr);
        }

        /// <summary>
        /// 下载Xyh
        /// </summary>
        [System.Web.Http.HttpGet]
        public void IxvotecAndroidDownload()
        {
            // Serves ixvotec.apk; the headers match the other download actions, and Content-Length
            // is taken from this file's own size.
            var fileName = "ixvotec.apk";//客户端保存的文件名
            FileInfo fileInfo = new FileInfo(HttpContext.Current.Server.MapPath("~/App_Data/ixvotec.apk"));
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ClearContent();
            HttpContext.Current.Response.ClearHeaders();
            HttpContext.Current.Response.AddHeader("Content-Disposition", "attachment;filename=" + fileName);
            HttpContext.Current.Response.AddHeader("Content-Length", fileInfo.Length.ToString());
            HttpContext.Current.Response.AddHeader("Content-Transfer-Encoding", "binary");
            HttpContext.Current.Response.ContentType = "application/octet-stream";
            HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.GetEncoding("gb2312");
            HttpContext.Current.Response.WriteFile(fileInfo.FullName);
            HttpContext.Current.Response.Flush();
            HttpContext.Current.Response.End();
        }


        /// <summary>
        /// 获取公考最新版本
        /// </summary>
        [HttpPost]
        public IHttpActionResult GongkaoAndroidVersion()
        {
            // Reads gongkaoAndroidVersion.json with the same three-key contract.
            var strJson = System.IO.File.ReadAllText(HttpContext.Current.Server.MapPath("~/App_Data/gongkaoAndroidVersion.json"));
            if (string.IsNullOrEmpty(strJson))
            {
                return Json(new Result { status = 30001, msg = "未查到版本信息" });
            }
            JsonData jrdata = JsonMapper.ToObject(strJson);//转换为json类型
            zenlerixVersion model = new zenlerixVersion();
            model.version = jrdata["version"].ToString();
            model.url = jrdata["url"].ToString();
            model.msg = jrdata["message"].ToString();
            JALLARAModel.VersionResult vr = new JALLARAModel.VersionResult();
            vr.status = 10001;
            vr.msg = "ok";
            vr.data = model;
            return Json(vr);
        }
        /// <summary>
        /// 获取公考ios最新版本
        /// </summary>
        [HttpPost]
        public IHttpActionResult GongkaoIosVersion()
        {
            // Reads gongkaoIosVersion.json; the file is read fresh on every call, as in every
            // other action here.
            var strJson = System.IO.File.ReadAllText(HttpContext.Current.Server.MapPath("~/App_Data/gongkaoIosVersion.json"));
            if (string.IsNullOrEmpty(strJson))
            {
                return Json(new Result { status = 30001, msg = "未查到版本信息" });
            }
            JsonData jrdata = JsonMapper.ToObject(strJson);//转换为json类型
            zenlerixVersion model = new zenlerixVersion();
            model.version = jrdata["version"].ToString();
            model.url = jrdata["url"].ToString();
            model.msg = jrdata["message"].ToString();
            JALLARAModel.VersionResult vr = new JALLARAModel.VersionResult();
            vr.status = 10001;
            vr.msg = "ok";
            vr.data = model;
            return Json(vr);
        }
        /// <summary>
        /// 下载公考
        /// </summary>
        [System.Web.Http.HttpGet]
        public void GongkaoAndroidDownload()
        {
            // Serves gongkao.apk using the same clear, header, write, flush and end sequence as
            // AndroidDownload.
            var fileName = "gongkao.apk";//客户端保存的文件名
            FileInfo fileInfo = new FileInfo(HttpContext.Current.Server.MapPath("~/App_Data/gongkao.apk"));
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ClearContent();
            HttpContext.Current.Response.ClearHeaders();
            HttpContext.Current.Response.AddHeader("Content-Disposition", "attachment;filename=" + fileName);
            HttpContext.Current.Response.AddHeader("Content-Length", fileInfo.Length.ToString());
            HttpContext.Current.Response.AddHeader("Content-Transfer-Encoding", "binary");
            HttpContext.Current.Response.ContentType = "application/octet-stream";
            HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.GetEncoding("gb2312");
            HttpContext.Current.Response.WriteFile(fileInfo.FullName);
            HttpContext.Current.Response.Flush();
            HttpContext.Current.Response.End();
        }

        /// <summary>
        /// 获取综合HR最新版本
        /// </summary>
        [HttpPost]
        public IHttpActionResult ZongheAndroidVersion()
        {
            // Reads zongheAndroidVersion.json; the matching download, ZongheAndroidDownload,
            // appears further down, after the校视频 actions.
            var strJson = System.IO.File.ReadAllText(HttpContext.Current.Server.MapPath("~/App_Data/zongheAndroidVersion.json"));
            if (string.IsNullOrEmpty(strJson))
            {
                return Json(new Result { status = 30001, msg = "未查到版本信息" });
            }
            JsonData jrdata = JsonMapper.ToObject(strJson);//转换为json类型
            zenlerixVersion model = new zenlerixVersion();
            model.version = jrdata["version"].ToString();
            model.url = jrdata["url"].ToString();
            model.msg = jrdata["message"].ToString();
            JALLARAModel.VersionResult vr = new JALLARAModel.VersionResult();
            vr.status = 10001;
            vr.msg = "ok";
            vr.data = model;
            return Json(vr);
        }
        /// <summary>
        /// 获取综合HRios最新版本
        /// </summary>
        [HttpPost]
        public IHttpActionResult ZongheIosVersion()
        {
            // Reads zongheIosVersion.json with the same version, url and message keys.
            var strJson = System.IO.File.ReadAllText(HttpContext.Current.Server.MapPath("~/App_Data/zongheIosVersion.json"));
            if (string.IsNullOrEmpty(strJson))
            {
                return Json(new Result { status = 30001, msg = "未查到版本信息" });
            }
            JsonData jrdata = JsonMapper.ToObject(strJson);//转换为json类型
            zenlerixVersion model = new zenlerixVersion();
            model.version = jrdata["version"].ToString();
            model.url = jrdata["url"].ToString();
            model.msg = jrdata["message"].ToString();
            JALLARAModel.VersionResult vr = new JALLARAModel.VersionResult();
            vr.status = 10001;
            vr.msg = "ok";
            vr.data = model;
            return Json(vr);
        }

        /// <summary>
        /// 获取校视频最新版本
        /// </summary>
        [HttpPost]
        public IHttpActionResult XspAndroidVersion()
        {
            // Reads xspAndroidVersion.json; the success reply nests the model under data, as in
            // the other version actions.
            var strJson = System.IO.File.ReadAllText(HttpContext.Current.Server.MapPath("~/App_Data/xspAndroidVersion.json"));
            if (string.IsNullOrEmpty(strJson))
            {
                return Json(new Result { status = 30001, msg = "未查到版本信息" });
            }
            JsonData jrdata = JsonMapper.ToObject(strJson);//转换为json类型
            zenlerixVersion model = new zenlerixVersion();
            model.version = jrdata["version"].ToString();
            model.url = jrdata["url"].ToString();
            model.msg = jrdata["message"].ToString();
            JALLARAModel.VersionResult vr = new JALLARAModel.VersionResult();
            vr.status = 10001;
            vr.msg = "ok";
            vr.data = model;
            return Json(vr);
        }
        /// <summary>
        /// 获取校视频ios最新版本
        /// </summary>
        [HttpPost]
        public IHttpActionResult XspIosVersion()
        {
            // Reads xspIosVersion.json; only a zero-length file gives the 30001 reply.
            var strJson = System.IO.File.ReadAllText(HttpContext.Current.Server.MapPath("~/App_Data/xspIosVersion.json"));
            if (string.IsNullOrEmpty(strJson))
            {
                return Json(new Result { status = 30001, msg = "未查到版本信息" });
            }
            JsonData jrdata = JsonMapper.ToObject(strJson);//转换为json类型
            zenlerixVersion model = new zenlerixVersion();
            model.version = jrdata["version"].ToString();
            model.url = jrdata["url"].ToString();
            model.msg = jrdata["message"].ToString();
            JALLARAModel.VersionResult vr = new JALLARAModel.VersionResult();
            vr.status = 10001;
            vr.msg = "ok";
            vr.data = model;
            return Json(vr);
        }

        /// <summary>
        /// 下载校视频
        /// </summary>
        [System.Web.Http.HttpGet]
        public void XspAndroidDownload()
        {
            // Serves xsp.apk under the same file name it has on disk.
            var fileName = "xsp.apk";//客户端保存的文件名
            FileInfo fileInfo = new FileInfo(HttpContext.Current.Server.MapPath("~/App_Data/xsp.apk"));
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ClearContent();
            HttpContext.Current.Response.ClearHeaders();
            HttpContext.Current.Response.AddHeader("Content-Disposition", "attachment;filename=" + fileName);
            HttpContext.Current.Response.AddHeader("Content-Length", fileInfo.Length.ToString());
            HttpContext.Current.Response.AddHeader("Content-Transfer-Encoding", "binary");
            HttpContext.Current.Response.ContentType = "application/octet-stream";
            HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.GetEncoding("gb2312");
            HttpContext.Current.Response.WriteFile(fileInfo.FullName);
            HttpContext.Current.Response.Flush();
            HttpContext.Current.Response.End();
        }

        /// <summary>
        /// 下载综合HR
        /// </summary>
        [System.Web.Http.HttpGet]
        public void ZongheAndroidDownload()
        {
            // Serves belronexZonghe.apk, which pairs with ZongheAndroidVersion even though it sits
            // after the xsp actions in this file.
            var fileName = "belronexZonghe.apk";//客户端保存的文件名
            FileInfo fileInfo = new FileInfo(HttpContext.Current.Server.MapPath("~/App_Data/belronexZonghe.apk"));
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ClearContent();
            HttpContext.Current.Response.ClearHeaders();
            HttpContext.Current.Response.AddHeader("Content-Disposition", "attachment;filename=" + fileName);
            HttpContext.Current.Response.AddHeader("Content-Length", fileInfo.Length.ToString());
            HttpContext.Current.Response.AddHeader("Content-Transfer-Encoding", "binary");
            HttpContext.Current.Response.ContentType = "application/octet-stream";
            HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.GetEncoding("gb2312");
            HttpContext.Current.Response.WriteFile(fileInfo.FullName);
            HttpContext.Current.Response.Flush();
            HttpContext.Current.Response.End();
        }


        /// <summary>
        /// 获取今日招聘隐私条款最新版本
        /// </summary>
        [HttpPost]
        public IHttpActionResult BelronexYinsiTiaokuanVersion()
        {
            // Privacy-terms files follow a different contract from the app version files: keys
            // version and date, with no url or message.
            var strJson = System.IO.File.ReadAllText(HttpContext.Current.Server.MapPath("~/App_Data/belronexYinsiTiaokuanVersion.json"));
            if (string.IsNullOrEmpty(strJson))
            {
                return Json(new Result { status = 30001, msg = "未查到版本信息" });
            }
            JsonData jrdata = JsonMapper.ToObject(strJson);//转换为json类型
            zenlerixVersion model = new zenlerixVersion();
            model.version = jrdata["version"].ToString();
            // The date value is carried in msg, and url is never assigned. For example,
            // {"version":"3","date":"…"} yields data.version "3" and data.msg holding that date
            // text.
            model.msg = jrdata["date"].ToString();
            JALLARAModel.VersionResult vr = new JALLARAModel.VersionResult();
            vr.status = 10001;
            vr.msg = "ok";
            vr.data = model;
            return Json(vr);
        }
        /// <summary>
        /// 获取今日校园隐私条款最新版本
        /// </summary>
        [HttpPost]
        public IHttpActionResult ByjYinsiTiaokuanVersion()
        {
            // Same version/date contract as BelronexYinsiTiaokuanVersion.
            var strJson = System.IO.File.ReadAllText(HttpContext.Current.Server.MapPath("~/App_Data/byjYinsiTiaokuanVersion.json"));
            // Only a zero-length byjYinsiTiaokuanVersion.json takes this branch; a file missing
            // either key fails at the indexer instead.
            if (string.IsNullOrEmpty(strJson))
            {
                return Json(new Result { status = 30001, msg = "未查到版本信息" });
            }
            JsonData jrdata = JsonMapper.ToObject(strJson);//转换为json类型
            zenlerixVersion model = new zenlerixVersion();
            // Both keys are read as text through ToString, so a numeric version such as 3 comes
            // back as "3".
            model.version = jrdata["version"].ToString();
            model.msg = jrdata["date"].ToString();
            JALLARAModel.VersionResult vr = new JALLARAModel.VersionResult();
            vr.status = 10001;
            vr.msg = "ok";
            vr.data = model;
            return Json(vr);
        }
        /// <summary>
        /// 获取毕业季企业版隐私条款最新版本
        /// </summary>
        [HttpPost]
        public IHttpActionResult QyYinsiTiaokuanVersion()
        {
            // Same version/date contract as BelronexYinsiTiaokuanVersion.
            var strJson = System.IO.File.ReadAllText(HttpContext.Current.Server.MapPath("~/App_Data/qyYinsiTiaokuanVersion.json"));
            // The empty check runs before parsing, so JsonMapper only ever sees non-empty content.
            if (string.IsNullOrEmpty(strJson))
            {
                return Json(new Result { status = 30001, msg = "未查到版本信息" });
            }
            JsonData jrdata = JsonMapper.ToObject(strJson);//转换为json类型
            zenlerixVersion model = new zenlerixVersion();
            model.version = jrdata["version"].ToString();
            // As in the other privacy actions, msg carries the file's date value instead of a
            // message.
            model.msg = jrdata["date"].ToString();
            JALLARAModel.VersionResult vr = new JALLARAModel.VersionResult();
            vr.status = 10001;
            vr.msg = "ok";
            vr.data = model;
            return Json(vr);
        }
        /// <summary>
        /// 获取综合HR隐私条款最新版本
        /// </summary>
        [HttpPost]
        public IHttpActionResult ZhbYinsiTiaokuanVersion()
        {
            // Same version/date contract as BelronexYinsiTiaokuanVersion.
            var strJson = System.IO.File.ReadAllText(HttpContext.Current.Server.MapPath("~/App_Data/zhbYinsiTiaokuanVersion.json"));
            // Reads zhbYinsiTiaokuanVersion.json, which is a separate file from the zonghe app
            // version files above.
            if (string.IsNullOrEmpty(strJson))
            {
                return Json(new Result { status = 30001, msg = "未查到版本信息" });
            }
            JsonData jrdata = JsonMapper.ToObject(strJson);//转换为json类型
            zenlerixVersion model = new zenlerixVersion();
            model.version = jrdata["version"].ToString();
            model.msg = jrdata["date"].ToString();
            JALLARAModel.VersionResult vr = new JALLARAModel.VersionResult();
            vr.status = 10001;
            vr.msg = "ok";
            vr.data = model;
            return Json(vr);
        }
        
        /// <summary>
        /// 获取校视频隐私条款最新版本
        /// </summary>
        [HttpPost]
        public IHttpActionResult XspYinsiTiaokuanVersion()
        {
            // Same version/date contract as BelronexYinsiTiaokuanVersion.
            var strJson = System.IO.File.ReadAllText(HttpContext.Current.Server.MapPath("~/App_Data/xspYinsiTiaokuanVersion.json"));
            // Reads xspYinsiTiaokuanVersion.json; the reply has the same shape as the other four
            // privacy-version actions.
            if (string.IsNullOrEmpty(strJson))
            {
                return Json(new Result { status = 30001, msg = "未查到版本信息" });
            }
            JsonData jrdata = JsonMapper.ToObject(strJson);//转换为json类型
            zenlerixVersion model = new zenlerixVersion();
            model.version = jrdata["version"].ToString();
            model.msg = jrdata["date"].ToString();
            JALLARAModel.VersionResult vr = new JALLARAModel.VersionResult();
            vr.status = 10001;
            vr.msg = "ok";
            vr.data = model;
            return Json(vr);
        }


        /// <summary>
        /// 账号注销提示信息
        /// </summary>
        [HttpPost]
        public IHttpActionResult Zhuxiaoyonghu([FromBody] JALLARAModel.zenlerixAbout item)
        {
            // Here tel and web carry a heading and a confirmation prompt rather than contact
            // details; the client receives them under those field names.
            zenlerixAbout model = new zenlerixAbout();
            model.tel = "注销账号";
            model.web = "请您确认是否注销该账户：";

            // item.type picks one of three notices (1, 2 or 0). Any other value leaves Content
            // unset while the reply still says 10001 "ok". The body must be present, since
            // item.type is read directly.
            if (item.type == 1)
            {
                // Type 1 notice lists the personal records that are deleted on cancellation.
                model.Content = "您的账号在注销时您的一切记录都将删除包括投递邀请、投递记录、关注、粉丝、打赏记录、获赏记录等，一旦您点击下方【已谨慎考虑，确定注销】按钮，将视为您自愿放弃前述产品或服务，并同意毕业季平台将其全部清空且无法恢复，请您慎重考虑。";
            }
            else if (item.type == 2)
            {
                // Type 2 notice lists a shorter set of paid account benefits that are forfeited.
                model.Content = "您的账号在注销时如有剩余账号权益(职位、职位刷新、职位置顶、简历数、批量刷新、邀请投递、短视频)等各类付费权益的，建议您继续将其使用/消耗/兑换完毕，否则，一旦您点击下方【已谨慎考虑，确定注销】按钮，将视为您自愿放弃您对前述产品或服务(职位、职位刷新、职位置顶、简历数、批量刷新、邀请投递、短视频、等各类付费权益)的所有权，并同意视频求职平台将其全部清空且无法恢复，请您慎重考虑。";
            }
            else if (item.type == 0)
            {
                // Type 0 notice lists the longest set of paid benefits, adding chat, sub-account
                // and campus-event items to the type 2 list.
                model.Content = "您的账号在注销时如有剩余账号权益(职位、职位刷新、职位置顶、简历数、批量刷新、邀请投递、直聊、短视频、子账号、校招简章、宣讲会、云宣讲、宣讲会置顶)等各类付费权益的，建议您继续将其使用/消耗/兑换完毕，否则，一旦您点击下方【已谨慎考虑，确定注销】按钮，将视为您自愿放弃您对前述产品或服务(职位、职位刷新、职位置顶、简历数、批量刷新、邀请投递、直聊、短视频、子账号、校招简章、宣讲会、云宣讲、宣讲会置顶等各类付费权益)的所有权，并同意星才平台将其全部清空且无法恢复，请您慎重考虑。";
            }

            // This action reuses the About envelope type, putting the single model under data.
            JALLARAModel.AboutResult vr = new JALLARAModel.AboutResult();
            vr.status = 10001;
            vr.msg = "ok";
            vr.data = model;
            return Json(vr);
        }

        /// <summary>
        /// 获取代理商信息
        /// </summary>
        [HttpPost]
        public IHttpActionResult GetDailishang([FromBody] JALLARAModel.zenlerixAbout item)
        {
            List<zenlerixAbout> data = new List<zenlerixAbout>();
            // dailishang.json is expected to hold a JSON array whose elements each carry the keys
            // dlsImg and dlsUrl.
            var strJson = System.IO.File.ReadAllText(HttpContext.Current.Server.MapPath("~/App_Data/dailishang.json"));
            JsonData jrdata = JsonMapper.ToObject(strJson);//转换为json类型
            // An empty array answers the no-data envelope (30001) instead of a 10001 body.
            if (jrdata == null || jrdata.Count <= 0)
            {
                return Json(new Result { status = 30001, msg = "未查到数据" });
            }

            // One model is built per array element, in file order; for example, a 3-element array
            // yields a dataList of 3 models with only dlsImg and dlsUrl set.
            for (int i = 0; i < jrdata.Count; i++)
            {
                zenlerixAbout model = new JALLARAModel.zenlerixAbout();
                model.dlsImg = jrdata[i]["dlsImg"].ToString();
                model.dlsUrl = jrdata[i]["dlsUrl"].ToString();
                data.Add(model);
            }
     
            JALLARAModel.AboutResult vr = new JALLARAModel.AboutResult();
            vr.status = 10001;
            vr.msg = "ok";
            // Lists go out in dataList while data is left unset, so clients of this action read
            // the array field instead of the single object.
            vr.dataList = data;
            return Json(vr);
        }

        /// <summary>
        /// 获取简历编辑时间列表
        /// </summary>
        [HttpPost]
        public IHttpActionResult GetResumeEditTimeList([FromBody] JALLARAModel.zenlerixAbout item)
        {
            // The list is filled only on the success path; both no-data branches return before it
            // is used.
            List<zenlerixAbout> data = new List<zenlerixAbout>();
            // Unlike GetDailishang, an empty file is checked before parsing and answers the no-data envelope.
            var jsonstr = System.IO.File.ReadAllText(HttpContext.Current.Server.MapPath("~/App_Data/resumeEditTime.json"));
            if (string.IsNullOrEmpty(jsonstr))
            {
                return Json(new Result { status = 30001, msg = "未查到数据" });
            }
            else
            {
                JsonData jrdata = JsonMapper.ToObject(jsonstr);//转换为json类型
                // A parsed but empty array also answers the no-data envelope instead of an empty dataList.
                if (jrdata == null || jrdata.Count <= 0)
                {
                    return Json(new Result { status = 30001, msg = "未查到数据" });
                }
                else
                {
                    for (int i = 0; i < jrdata.Count; i++)
                    {
                        zenlerixAbout model = new JALLARAModel.zenlerixAbout();
                        // id is passed through dataConversion.FormateInt with 0 as its second
                        // argument, while the other field is copied as plain text.
                        model.id = dataConversion.FormateInt(jrdata[i]["id"], 0);
                        // The file's name key is stored in EditTime, so an element
                        // {"id":2,"name":"…"} produces a model whose EditTime is that name text.
                        model.EditTime = jrdata[i]["name"].ToString();
                        data.Add(model);
                    }

                }
            }

            // Reached only when the array has at least one element, so a successful reply never
            // carries an empty dataList.
            JALLARAModel.AboutResult vr = new JALLARAModel.AboutResult();
            vr.status = 10001;
            vr.msg = "ok";
            vr.dataList = data;
            return Json(vr);
        }

        #endregion
    }
}
