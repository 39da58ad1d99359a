<%@ WebService Language="C#" Class="CommService" %>
// Stand-in for the maker's cache/sync SOAP service (contract HuancunCommServiceReference.CommServiceSoap):
// LianmengTongbuInfo(type, action, id) "sync a job/resume to the partner sites" and UpdateResumeName(uid)
// "refresh the cached resume name"; each call is recorded as a line in .run/stubs/commservice.txt.
using System.IO;
using System.Web;
using System.Web.Services;

[WebService(Namespace = "http://tempuri.org/")]
[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
public class CommService : WebService
{
    static bool Record(string line)
    {
        string dir = Path.Combine(HttpRuntime.AppDomainAppPath, "../.run/stubs");
        Directory.CreateDirectory(dir);
        lock (typeof(CommService)) File.AppendAllText(Path.Combine(dir, "commservice.txt"), line + "\n");
        return true;
    }

    [WebMethod]
    public bool LianmengTongbuInfo(int type, int action, int id)
    {
        return Record("LianmengTongbuInfo " + type + " " + action + " " + id);
    }

    [WebMethod]
    public bool UpdateResumeName(int uid)
    {
        return Record("UpdateResumeName " + uid);
    }
}
