/*
 * An empty controller hidden from API description; it declares no fields or actions, so it handles
 * no requests.
 */
using System.Net.Http;
using System.Web;
using System.Web.Http;
using JDZJModel;
using JDZJBLL;
using JDZJDAL;
using System.Net.Http.Headers;
using LsfComm;
using WebApi.Common;
using Swagger.Net.Annotations;


namespace WebApi.Controllers
{
    [System.Web.Http.Description.ApiExplorerSettings(IgnoreApi = true)]
    public class KechengPriceController : ApiController
    {
    }
}
