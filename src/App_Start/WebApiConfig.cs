/*
 * Configures Web API routing and output formatting; Global.asax passes Register to
 * GlobalConfiguration.Configure.
 */
using System.Web.Http;
using WebApi.FunctionClass;

namespace WebApi
{
    /// <summary>
    /// Web API 配置：按动作路由 api/{controller}/{action}/{id}
    /// </summary>
    public static class WebApiConfig
    {
        public static void Register(HttpConfiguration config)
        {
            // {action} has no default, so every URL must name an action; only {id} may be omitted.
            config.Routes.MapHttpRoute(
                name: "DefaultApi",
                routeTemplate: "api/{controller}/{action}/{id}",
                defaults: new { id = RouteParameter.Optional }
            );
            // Index 0 puts this formatter ahead of the built-in ones in the list consulted during
            // content negotiation.
            config.Formatters.Insert(0, new JsonpMediaTypeFormatter());
        }
    }
}
