/*
 * Calls the About endpoints of the running program and checks what they answer: fixed version,
 * date and text values, a three-entry edit-time list, the APK attachment name, and a cancellation
 * notice whose text changes with the posted type. The expected values are literals, so any change
 * to the content the program answers with must be made here too.
 */
using Xunit;

namespace Tests
{
    public class AboutTests
    {
        [Fact]
        public void VersionCheckReadsTheVersionFile()
        {
            var r = Api.Post("About/AndroidVersion");
            Assert.Equal(10001, (int)r["status"]);
            Assert.Equal("1.0.0", (string)r["data"]["version"]);
            Assert.Equal("首个版本", (string)r["data"]["msg"]);
        }

        [Fact]
        public void PrivacyVersionTakesTheDateAsMsg()
        {
            var r = Api.Post("About/XspYinsiTiaokuanVersion");
            Assert.Equal("2026-01-01", (string)r["data"]["msg"]);
        }

        [Fact]
        public void ApkDownloadIsAnAttachment()
        {
            // Api.Get adds no api/ prefix, unlike Api.Post, so the path carries it itself.
            var r = Api.Get("api/About/AndroidDownload");
            Assert.Equal("belronex.apk", r.Content.Headers.ContentDisposition.FileName);
        }

        [Fact]
        public void CancellationNoticeDependsOnAccountType()
        {
            var seeker = Api.Post("About/Zhuxiaoyonghu", new { type = 1 });
            var company = Api.Post("About/Zhuxiaoyonghu", new { type = 2 });
            Assert.Contains("投递记录", (string)seeker["data"]["Content"]);
            Assert.Contains("职位刷新", (string)company["data"]["Content"]);
        }

        [Fact]
        public void ResumeEditTimeListComesFromTheFile()
        {
            var r = Api.Post("About/GetResumeEditTimeList");
            Assert.Equal(3, ((Newtonsoft.Json.Linq.JArray)r["dataList"]).Count);
            Assert.Equal("一个月内", (string)r["dataList"][1]["EditTime"]);
        }
    }
}
