/*
 * Serves JSON wrapped in a caller-named JavaScript function for GET requests whose query string
 * carries a valid callback, and plain JSON otherwise. GetPerRequestFormatterInstance reads and
 * checks the callback and returns a new formatter holding it. WriteToStreamAsync on that instance
 * writes the callback name, the serialized value and a closing parenthesis synchronously, and
 * reports errors through a faulted task. An instance built without a callback writes ordinary JSON
 * through the base formatter.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Net.Http.Headers;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace WebApi.FunctionClass
{
    public class JsonpMediaTypeFormatter : JsonMediaTypeFormatter
    {

        /// <summary>
        /// Callback stays null when omitted, which makes WriteToStreamAsync hand off to the base
        /// JSON writer.
        /// </summary>
        public JsonpMediaTypeFormatter(string callback = null)
        {
            Callback = callback;
        }
        public string Callback { get; private set; }

        /// <summary>
        /// Accepts dotted JavaScript identifiers. "cb", "jQuery_1$" and "app.handlers.done" match,
        /// while "1cb", "a..b" and "alert(1)" do not, because each segment must start with a
        /// letter, underscore or dollar sign and continue with word characters or dollar signs
        /// only.
        /// </summary>
        private static readonly Regex CallbackPattern = new Regex(@"^[A-Za-z_$][\w$]*(\.[A-Za-z_$][\w$]*)*$", RegexOptions.Compiled);

        private static bool IsValidCallback(string callback)
        {
            // Null or empty names, names over 256 characters and pattern misses are all rejected.
            // The check runs again at write time, so a callback passed to the constructor must
            // meet the same rule.
            return !string.IsNullOrEmpty(callback) && callback.Length <= 256 && CallbackPattern.IsMatch(callback);
        }


        public override MediaTypeFormatter GetPerRequestFormatterInstance(System.Type type, HttpRequestMessage request, MediaTypeHeaderValue mediaType)
        {
            /*
             *  请求方式为"GET" 且具有 name/value 为 "callback=???"的 pair
             */
            if(request.Method != HttpMethod.Get)
            {
                return this;
            }
            // When no "callback" key exists, FirstOrDefault yields a default pair whose Value is
            // null. The key match is case-sensitive, and the first occurrence wins.
            string callback = request.GetQueryNameValuePairs().FirstOrDefault(pair => pair.Key == "callback").Value;
            if(IsValidCallback(callback))
            {
                // The shared formatter is never changed; each qualifying request gets its own
                // instance carrying its callback.
                return new JsonpMediaTypeFormatter(callback);
            }
            return this;
        }

        
        /// <summary>
        /// Empty type used only so that an already completed Task&lt;AsyncVoid&gt; can be returned
        /// where a plain Task is expected.
        /// </summary>
        struct AsyncVoid { }
        /// <summary>
        /// 覆盖JsonMediaTypeFormatter.WriteToStreamAsync把序列化后的结果写到客户端
        /// </summary>
        /// <param name="type">序列化对象类型</param>
        /// <param name="value">序列化对象</param>
        /// <param name="writeStream">输出流</param>
        /// <param name="content">Http内容</param>
        /// <param name="transportContext">Transport上下文</param>
        /// <returns>表示异步操作的对象</returns>
        public override Task WriteToStreamAsync(Type type, object value, Stream writeStream,
             HttpContent content, TransportContext transportContext)
        {
            if (string.IsNullOrEmpty(Callback) || !IsValidCallback(Callback))
            {
                return base.WriteToStreamAsync(type, value, writeStream, content, transportContext);
            }
            try
            {
                // Serialization runs on the calling thread. The returned task is either already
                // complete or faulted with the thrown exception, so callers see the error through
                // the task instead of as a direct throw.
                this.WriteToStream(type, value, writeStream, content);
                return Task.FromResult<AsyncVoid>(default(AsyncVoid));
            }
            catch (Exception ex)
            {
                var source = new TaskCompletionSource<AsyncVoid>();
                source.SetException(ex);
                return source.Task;
            }

        }
        /// <summary>
        /// 被Jsonp格式的写入流方法调用，把返回结果写入客户端
        /// </summary>
        /// <param name="type">结果类型</param>
        /// <param name="value">结果</param>
        /// <param name="writeStream">输出流</param>
        /// <param name="content">Http内容</param>
        private void WriteToStream(Type type, object value, Stream writeStream, HttpContent content)
        {

            JsonSerializer jsonSerializer = JsonSerializer.Create(this.SerializerSettings);
            // Text is encoded with the first entry in SupportedEncodings; the content argument
            // plays no part in this choice.
            using (var writer = new StreamWriter(writeStream, this.SupportedEncodings.First()))
            {
                // CloseOutput = false keeps the JSON writer from closing the StreamWriter when it
                // is disposed. The outer using then disposes the StreamWriter, which flushes the
                // buffered text.
                using (JsonTextWriter jsonTextWriter = new JsonTextWriter(writer) { CloseOutput = false })
                {

                    // WriteRaw emits the callback without quoting or escaping, which is why it
                    // must pass the identifier pattern first. For callback "cb" and a value
                    // serializing to {"a":1}, the body becomes cb({"a":1}).
                    jsonTextWriter.WriteRaw(this.Callback + "(");
                    jsonSerializer.Serialize(jsonTextWriter, value);
                    jsonTextWriter.WriteRaw(")");
                }
            }
        }
    }
}
