/*
 * Startup runs in this order: log4net from XML config, a thread pool minimum, Web API
 * registration, and finally an open-and-close of two WCF clients.
 */
using System;
using System.Web.Http;

namespace WebApi
{
    public class WebApiApplication : System.Web.HttpApplication
    {
        protected void Application_Start()
        {
            // Configure() with no arguments reads the log4net section of the application's config
            // file.
            log4net.Config.XmlConfigurator.Configure();
            // 每个请求在等待中占住一个线程池线程：线程池一开始就给足线程，免得启动后的请求互相等待
            System.Threading.ThreadPool.SetMinThreads(64, 64);
            GlobalConfiguration.Configure(WebApiConfig.Register);
            // Mono 并发读取 WCF 客户端配置会出错：启动时先各建一次客户端，读好配置
            new belronexWebService.belronexWebServiceSoapClient().Close();
            new ZenlerixComm.HuancunCommServiceReference.CommServiceClient().Close();
        }
    }
}
