<%@ WebHandler Language="C#" Class="GoEasyStub" %>
// Stand-in for the GoEasy pub/sub REST publish (QR-scan login): records the posted JSON in
// .run/stubs/goeasy.txt and answers as the service does, {"code":200,"content":"success"}.
using System.IO;
using System.Web;

public class GoEasyStub : IHttpHandler
{
    public void ProcessRequest(HttpContext context)
    {
        string body = new StreamReader(context.Request.InputStream).ReadToEnd();
        string dir = Path.Combine(HttpRuntime.AppDomainAppPath, "../.run/stubs");
        Directory.CreateDirectory(dir);
        lock (typeof(GoEasyStub)) File.AppendAllText(Path.Combine(dir, "goeasy.txt"), body + "\n");
        context.Response.ContentType = "application/json";
        context.Response.Write(body.Contains("\"channel\"") ? "{\"code\":200,\"content\":\"success\"}" : "{\"code\":400,\"content\":\"channel is required\"}");
    }

    public bool IsReusable { get { return true; } }
}
