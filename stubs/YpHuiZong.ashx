<%@ WebHandler Language="C#" Class="YpHuiZongStub" %>
// Stand-in for the hub sync URL (YpHuiZongBll.PostSMS, company account summary): records the posted
// form in .run/stubs/yphuizong.txt and answers {"status":10001,"msg":"ok"}.
using System.IO;
using System.Web;

public class YpHuiZongStub : IHttpHandler
{
    public void ProcessRequest(HttpContext context)
    {
        string body = new StreamReader(context.Request.InputStream).ReadToEnd();
        string dir = Path.Combine(HttpRuntime.AppDomainAppPath, "../.run/stubs");
        Directory.CreateDirectory(dir);
        lock (typeof(YpHuiZongStub)) File.AppendAllText(Path.Combine(dir, "yphuizong.txt"), body + "\n");
        context.Response.ContentType = "application/json";
        context.Response.Write("{\"status\":10001,\"msg\":\"ok\"}");
    }

    public bool IsReusable { get { return true; } }
}
