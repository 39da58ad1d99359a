<%@ WebHandler Language="C#" Class="SmsStub" %>
// Stand-in for the SMS gateway behind ZenlerixComm.SmsSend: POST mobile+content answers in the gateway's
// result format {"Result":0,"Message":..,"MsgID":..} and appends the text to .run/sms/<mobile>.txt;
// GET ?mobile=.. returns the texts sent to that number (one a line) so a run can read a code back.
using System;
using System.IO;
using System.Web;

public class SmsStub : IHttpHandler
{
    public void ProcessRequest(HttpContext context)
    {
        string mobile = context.Request["mobile"] ?? "";
        string file = Path.Combine(HttpRuntime.AppDomainAppPath, "../.run/sms", Path.GetFileName(mobile) + ".txt");
        if (context.Request.HttpMethod == "GET")
        {
            context.Response.ContentType = "text/plain";
            context.Response.Write(mobile != "" && File.Exists(file) ? File.ReadAllText(file) : "");
            return;
        }
        context.Response.ContentType = "application/json";
        if (mobile == "")
        {
            context.Response.Write("{\"Result\":-2,\"Message\":\"号码为空\"}");
            return;
        }
        Directory.CreateDirectory(Path.GetDirectoryName(file));
        lock (typeof(SmsStub)) File.AppendAllText(file, (context.Request["content"] ?? "").Replace("\n", " ") + "\n");
        context.Response.Write("{\"Result\":0,\"Message\":\"提交成功\",\"MsgID\":\"" + DateTime.Now.Ticks + "\"}");
    }

    public bool IsReusable { get { return true; } }
}
