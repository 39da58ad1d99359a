/*
 * Builds share payloads, meaning a title, description, picture and link, for content items,
 * company covers, the site, live streams and videos. Most public methods first read their target's
 * own title and picture, then call Share with a text type lx. Share reads the matching jdzj_share
 * row, which supplies the defaults and a link template. A non-empty title or picture from the
 * target replaces the default, and the link is formatted from the target's id and type. Every
 * result goes out through LsfUserBasicInfoBll.Ret as a status, a message and a data dictionary.
 */
using System.Collections.Generic;
using JDZJDAL;
using JDZJModel;

namespace JDZJBLL
{
    /// <summary>
    /// 分享信息：内容、企业封面、站点、专区直播、E家工夫的分享标题、描述、图片与链接（文案取自 jdzj_share）
    /// </summary>
    public class YbhShareBll
    {
        /// <summary>
        /// 被分享内容的表：1 资讯、2 问答、3 视频、4 社交动态
        /// </summary>
        private static readonly string[] Tables = { "", "jdzj_news", "jdzj_wenda", "jdzj_video", "jdzj_shejiaonews" };

        /// <summary>
        /// 分享文案 lx；title/pic 非空时替换默认标题与图片，链接中 {0} 为 id、{1} 为类型
        /// </summary>
        private static Dictionary<string, object> Share(int lx, int id, int type, object title, object pic)
        {
            // Only the first row with this lx is used; if none exists the call returns 30002 even
            // though the target itself was found.
            var m = SqlHelper.GetModel<lsfShareText>("select * from jdzj_share where cxljdzj_lx=@lx limit 1", new { lx });
            if (m == null)
            {
                return LsfUserBasicInfoBll.Ret(30002, "未查到数据");
            }
            // Title and pic fall back to the stored defaults when the passed value is null or
            // renders as an empty string, while content always comes from jdzj_share. The stored
            // url must be a valid format string using at most {0} and {1}.
            var data = new Dictionary<string, object>
            {
                { "title", title == null || title.ToString() == "" ? m.title : title.ToString() },
                { "content", m.content },
                { "pic", pic == null || pic.ToString() == "" ? m.pic : pic.ToString() },
                { "url", string.Format(m.url, id, type) }
            };
            return LsfUserBasicInfoBll.Ret(10001, "ok", "data", data);
        }

        /// <summary>
        /// 内容分享：type 与 id 指向资讯、问答、视频或社交动态
        /// </summary>
        public Dictionary<string, object> GetShareMessage(ParaShare item)
        {
            // type must index a real table, 1 to 4; slot 0 of Tables is empty, so type 0 is
            // rejected here along with non-positive ids.
            if (item == null || item.id <= 0 || item.type < 1 || item.type >= Tables.Length)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // Q&A rows (type 2) are read with an empty picture, so their share falls back to the
            // default picture.
            var pic = item.type == 2 ? "'' as cxljdzj_pic" : "cxljdzj_pic";
            // All four content kinds share text lx 2, and the content type goes into the link as
            // {1}.
            var m = SqlHelper.GetModel<lsfShareText>("select cxljdzj_title, " + pic + " from " + Tables[item.type] + " where cxljdzj_id=@id", new { item.id });
            return m == null ? LsfUserBasicInfoBll.Ret(30002, "未查到数据") : Share(2, item.id, item.type, m.title, m.pic);
        }

        /// <summary>
        /// 企业封面图片分享：data 解密后 uid 为企业用户，封面取主页第一张图片
        /// </summary>
        public Dictionary<string, object> GetQyShareMessage(ParaEncrypt obj)
        {
            // A null decrypt result or a uid of zero or less gives 30001.
            var item = LsfShejiaoNewsBll.Decrypt<ParaShejiaoNews>(obj);
            if (item == null || item.uid <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // The company name becomes the title, and the cover is the user's homepage picture
            // with the lowest id. With no picture, the default from lx 3 is used. The uid fills
            // {0} of the link and 0 fills {1}.
            var name = SqlHelper.Scalar("select cxljdzj_name from jdzj_company where cxljdzj_uid=@uid limit 1", new { item.uid });
            return name == null ? LsfUserBasicInfoBll.Ret(30002, "未查到数据")
                : Share(3, item.uid, 0, name, SqlHelper.Scalar("select cxljdzj_pic from jdzj_zhuyepic where cxljdzj_uid=@uid order by cxljdzj_id limit 1", new { item.uid }));
        }

        /// <summary>
        /// 站点分享信息
        /// </summary>
        public Dictionary<string, object> GetSatte()
        {
            // The site share uses lx 1 with every default, and both link values are 0.
            return Share(1, 0, 0, null, null);
        }

        /// <summary>
        /// 专区直播分享：data 解密后 id 为直播
        /// </summary>
        public Dictionary<string, object> GetZhiboShareMessage(ParaEncrypt obj)
        {
            var item = LsfShejiaoNewsBll.Decrypt<ParaShejiaoNews>(obj);
            if (item == null || item.id <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // Live streams use lx 4, with the stream id in the link and type 0.
            var m = SqlHelper.GetModel<lsfShareText>("select cxljdzj_title, cxljdzj_pic from jdzj_zhibo where cxljdzj_id=@id", new { item.id });
            return m == null ? LsfUserBasicInfoBll.Ret(30002, "未查到数据") : Share(4, item.id, 0, m.title, m.pic);
        }

        /// <summary>
        /// E家工夫分享：data 解密后 id 为视频
        /// </summary>
        public Dictionary<string, object> GetJdzjGongfuShareMessage(ParaEncrypt obj)
        {
            var item = LsfShejiaoNewsBll.Decrypt<ParaShejiaoNews>(obj);
            if (item == null || item.id <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // Video shares use lx 5 and pass type 3, the same number videos have in Tables.
            var m = SqlHelper.GetModel<lsfShareText>("select cxljdzj_title, cxljdzj_pic from jdzj_video where cxljdzj_id=@id", new { item.id });
            return m == null ? LsfUserBasicInfoBll.Ret(30002, "未查到数据") : Share(5, item.id, 3, m.title, m.pic);
        }
    }
}
