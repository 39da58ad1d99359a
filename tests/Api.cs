using System;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Tests
{
    /// <summary>
    /// Calls the running program over HTTP (base address from JDZJ_BASE_URL).
    /// </summary>
    public static class Api
    {
        public static readonly string BaseUrl = Environment.GetEnvironmentVariable("JDZJ_BASE_URL") ?? "http://127.0.0.1:8016";
        static readonly HttpClient Http = new HttpClient { BaseAddress = new Uri(BaseUrl), Timeout = TimeSpan.FromSeconds(100) };

        /// <summary>POST /api/{path} with a JSON body (and the header token when given); the answer as JSON.</summary>
        public static JObject Post(string path, object body = null, string token = null)
        {
            var req = new HttpRequestMessage(HttpMethod.Post, "api/" + path)
            {
                Content = new StringContent(body == null ? "{}" : JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json")
            };
            if (token != null) req.Headers.Add("token", token);
            var text = Http.Send(req).Content.ReadAsStringAsync().Result;
            return JObject.Parse(text);
        }

        public static HttpResponseMessage Get(string path) => Http.GetAsync(path).Result;
    }
}
