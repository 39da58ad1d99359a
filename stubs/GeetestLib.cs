// Stand-in for the GeeTest captcha SDK (GeetestSDK.GeetestLib, v3): always in fail-back (offline) mode,
// as the SDK runs when the GeeTest server cannot be reached. Only the members the handlers call.
using System;
using System.Net;

namespace GeetestSDK
{
    public class GeetestLib
    {
        private readonly string captchaId;
        private string responseStr = "";

        public GeetestLib(string captchaId, string privateKey, int timeout, IWebProxy proxy)
        {
            this.captchaId = captchaId;
        }

        /// <summary>验证初始化：服务不可达，返回 0 并生成 fail-back 的 challenge</summary>
        public byte preProcess(string userID, string clientType, string ipAddress)
        {
            string challenge = Guid.NewGuid().ToString("N");
            responseStr = "{\"success\":0,\"gt\":\"" + captchaId + "\",\"challenge\":\"" + challenge + "\",\"new_captcha\":true}";
            return 0;
        }

        public string getResponseStr()
        {
            return responseStr;
        }

        /// <summary>正常模式二次验证：需访问极验服务器，离线时失败</summary>
        public int enhencedValidateRequest(string challenge, string validate, string seccode, string userID)
        {
            return 0;
        }

        /// <summary>fail-back 模式验证：三个参数齐全即通过</summary>
        public int failbackValidateRequest(string challenge, string validate, string seccode)
        {
            return string.IsNullOrEmpty(challenge) || string.IsNullOrEmpty(validate) || string.IsNullOrEmpty(seccode) ? 0 : 1;
        }
    }
}
