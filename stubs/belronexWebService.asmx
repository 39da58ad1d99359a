<%@ WebService Language="C#" Class="BelronexWebService" %>
// Stand-in for the maker's belronexWebService SOAP service (contract belronexWebService.belronexWebServiceSoap):
// RegFenpei(uid), "assign a sales rep to a new company account", records the uid in .run/stubs/regfenpei.txt.
using System.IO;
using System.Web;
using System.Web.Services;

[WebService(Namespace = "http://tempuri.org/")]
[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
public class BelronexWebService : WebService
{
    [WebMethod]
    public bool RegFenpei(int uid)
    {
        string dir = Path.Combine(HttpRuntime.AppDomainAppPath, "../.run/stubs");
        Directory.CreateDirectory(dir);
        lock (typeof(BelronexWebService)) File.AppendAllText(Path.Combine(dir, "regfenpei.txt"), uid + "\n");
        return uid > 0;
    }
}
