/*
 * Sends a single plain mail through an SmtpClient configured by the mailSettings section, logging
 * the error and returning false when anything fails.
 */
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Configuration;
using System.Net.Mail;
using System.Web.Hosting;

namespace ZenlerixComm
{
    /// <summary>
    /// 发送邮件（Web.config 的 mailSettings；投递目录为相对路径时按网站根目录解析）
    /// </summary>
    public static class EmailSend
    {
        /// <summary>
        /// 发送邮件，成功返回 true
        /// </summary>
        public static bool Send(MailAddress from, string to, string subject, string body, string smtpUser, string smtpPwd)
        {
            try
            {
                // An invalid recipient address throws here and is caught, so the method returns
                // false.
                using (var msg = new MailMessage(from, new MailAddress(to)) { Subject = subject, Body = body })
                using (var client = new SmtpClient())
                {
                    var smtp = (SmtpSection)ConfigurationManager.GetSection("system.net/mailSettings/smtp");
                    // With pickup-directory delivery the mail is written as a file instead of
                    // sent; a relative location such as App_Data/Mail is resolved against the site
                    // root, and Path.Combine keeps an absolute one as is.
                    if (smtp != null && smtp.DeliveryMethod == SmtpDeliveryMethod.SpecifiedPickupDirectory)
                    {
                        // MapPath gives null outside ASP.NET hosting, so the application base
                        // directory is used instead.
                        var root = HostingEnvironment.MapPath("~/") ?? AppDomain.CurrentDomain.BaseDirectory;
                        var dir = Path.GetFullPath(Path.Combine(root, smtp.SpecifiedPickupDirectory.PickupDirectoryLocation));
                        // The directory is created if it is missing; an existing one is left
                        // alone.
                        Directory.CreateDirectory(dir);
                        client.DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory;
                        client.PickupDirectoryLocation = dir;
                    }
                    else
                    {
                        // Credentials are set only for network delivery; host and port still come
                        // from configuration.
                        client.Credentials = new NetworkCredential(smtpUser, smtpPwd);
                    }
                    client.Send(msg);
                }
                return true;
            }
            catch (Exception ex)
            {
                CToolLog.WriteLog("EmailSend：" + ex.Message);
                return false;
            }
        }
    }
}
