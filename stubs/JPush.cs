// Stand-in: JPush (极光推送) C# client cn.jpush.api. Only the members CommController calls.
// SendPush records the push in the log and answers a message id; without an app key it answers 401 as the service does.
using System;
using System.Collections.Generic;
using cn.jpush.api.push;
using cn.jpush.api.push.mode;

namespace cn.jpush.api
{
    public class JPushClient
    {
        private readonly string appKey;

        public JPushClient(string appKey, string masterSecret)
        {
            this.appKey = appKey;
        }

        /// <summary>
        /// Writes a log line and uses the current ticks as msg_id instead of calling the JPush
        /// service like the real client.
        /// </summary>
        public MessageResult SendPush(PushPayload payload)
        {
            if (string.IsNullOrEmpty(appKey))
            {
                throw new common.APIRequestException { Status = 401, ErrorMessage = "Authen failed" };
            }
            var result = new MessageResult { msg_id = DateTime.Now.Ticks };
            var n = payload.notification;
            ZenlerixComm.LogNet.Log.WriteInfo("JPush " + appKey + " msg_id=" + result.msg_id + " alert=" + n.alert
                + " android=" + string.Join(",", n.AndroidNotification.extras) + " ios=" + string.Join(",", n.IosNotification.extras));
            return result;
        }

        /// <summary>
        /// Returns fixed zero receipt counts instead of querying JPush's report service.
        /// </summary>
        public string getReceivedApi(string msgIds) { return "[{\"msg_id\":" + msgIds + ",\"android_received\":0,\"ios_apns_sent\":0}]"; }

        public string getReceivedApi_v3(string msgIds) { return getReceivedApi(msgIds); }
    }
}

namespace cn.jpush.api.push
{
    public class MessageResult
    {
        public long msg_id { get; set; }
    }
}

namespace cn.jpush.api.push.mode
{
    public class Platform
    {
        public string name;
        public static Platform android_ios() { return new Platform { name = "android,ios" }; }
    }

    public class Audience
    {
        public static Audience all() { return new Audience(); }
    }

    public class PushPayload
    {
        public Platform platform { get; set; }
        public Audience audience { get; set; }
        public Notification notification { get; set; }
    }

    public class Notification
    {
        public string alert;
        public notification.AndroidNotification AndroidNotification { get; set; }
        public notification.IosNotification IosNotification { get; set; }
        public Notification setAlert(string alert) { this.alert = alert; return this; }
        public Notification Check() { return this; }
    }
}

namespace cn.jpush.api.push.notification
{
    public class AndroidNotification
    {
        public Dictionary<string, string> extras = new Dictionary<string, string>();
        public AndroidNotification AddExtra(string key, string value) { extras[key] = value; return this; }
    }

    public class IosNotification
    {
        public Dictionary<string, string> extras = new Dictionary<string, string>();
        public IosNotification AddExtra(string key, string value) { extras[key] = value; return this; }
    }
}

namespace cn.jpush.api.common
{
    public class APIRequestException : Exception
    {
        public int Status { get; set; }
        public string ErrorMessage { get; set; }
    }
}

namespace cn.jpush.api.common.resp
{
    public class APIConnectionException : Exception
    {
        public string message { get; set; }
    }
}
