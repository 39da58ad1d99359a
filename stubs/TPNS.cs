// Stand-in: Tencent push (TPNS/信鸽) server SDK, namespace Tengxun.TPNS. Only the members JobApply and VResume call.
// Push records the request in the log and answers retCode 0 as the service does.
using System;
using System.Collections.Generic;

namespace Tengxun.TPNS
{
    public delegate void Option(Request request);

    public class AndroidMessage
    {
        public string xmChId, hwChId, oppoChId, vivoChId;
        public int hwImportance;
        public Action action;

        public class Action
        {
            public int actionType;
            public string intent;
        }
    }

    public class iOSMessage
    {
        public string custom;
    }

    public class Message
    {
        public string title, content, threadId, threadSumText;
        public AndroidMessage android;
        public iOSMessage ios;
        public int showType;
    }

    public class Request
    {
        public string audienceType, messageType, title, content, environment;
        public List<string> accountList;
        public Message message;
    }

    public class Response
    {
        public int retCode;
        public string errMsg;
        public string pushId;
    }

    public static class TPNs
    {
        public static Request NewRequest(params Option[] options)
        {
            var r = new Request();
            foreach (var o in options)
            {
                o(r);
            }
            return r;
        }
    }

    public static class With
    {
        public static Option AudienceType(string v) { return r => r.audienceType = v; }
        public static Option MessageType(string v) { return r => r.messageType = v; }
        public static Option Title(string v) { return r => r.title = v; }
        public static Option Content(string v) { return r => r.content = v; }
        public static Option AccountList(List<string> v) { return r => r.accountList = v; }
        public static Option Environment(string v) { return r => r.environment = v; }
        public static Option Message(Message v) { return r => r.message = v; }
    }

    public class Stub
    {
        private readonly uint accessId;

        /// <summary>
        /// secretKey and host are ignored; only accessId is kept, for the log line.
        /// </summary>
        public Stub(uint accessId, string secretKey, string host)
        {
            this.accessId = accessId;
        }

        /// <summary>
        /// Push sends nothing here: it logs the accounts, title and content and returns retCode 0
        /// with a random pushId, where the TPNS service can also answer an error code.
        /// </summary>
        public Response Push(Request req)
        {
            var res = new Response { retCode = 0, errMsg = "", pushId = Guid.NewGuid().ToString("N") };
            ZenlerixComm.LogNet.Log.WriteInfo("TPNS " + accessId + " push_id=" + res.pushId + " " + req.messageType + " to=" + string.Join(",", req.accountList ?? new List<string>()) + " title=" + req.title + " content=" + req.content);
            return res;
        }
    }
}
