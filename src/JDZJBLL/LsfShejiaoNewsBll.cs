/*
 * Handles social feed posts in jdzj_shejiaonews and their images in jdzj_newspic; lx 1 posts are
 * counted as shuoshuo and lx 2 posts as articles. Public methods check their input, often after
 * decrypting an AES JSON payload through Decrypt, and then build a where fragment and a parameter
 * dictionary. They pass these to News, which calls Page for the paged rows and the total count,
 * then Pics to attach each post's images. Add writes a post and its image rows. Info bumps the hit
 * count and then reads one post with its favourite and comment counts. Zhuye and Menu back the
 * home-page endpoints.
 */
using System.Collections.Generic;
using System.Linq;
using JDZJDAL;
using JDZJModel;
using LsfComm;

namespace JDZJBLL
{
    /// <summary>
    /// 社交动态：说说与文章的发布、列表、详情、删除，附近、关注、企业/学校/事业单位主页动态与右侧菜单
    /// </summary>
    public class LsfShejiaoNewsBll
    {
        /// <summary>
        /// 动态列（n 为 jdzj_shejiaonews），含发布者名称与头像
        /// </summary>
        private const string Cols = "select n.*, coalesce(nullif(b.cxljdzj_name2,''), u.cxljdzj_uname) as cxljdzj_name, b.cxljdzj_photo";

        /// <summary>
        /// Both joins are left joins, so a post still appears when its user or basic-info row is
        /// absent; the name and photo columns may then be null.
        /// </summary>
        private const string From = " from jdzj_shejiaonews n left join jdzj_user u on u.cxljdzj_id=n.cxljdzj_uid left join jdzj_userbasicinfo b on b.cxljdzj_uid=n.cxljdzj_uid";

        /// <summary>
        /// 加精期内的动态排在前面
        /// </summary>
        private const string Order = "(n.cxljdzj_isjing=1 and n.cxljdzj_jingend>now()) desc, n.cxljdzj_id desc";

        /// <summary>
        /// A null wrapper or empty data returns null without trying to decrypt, and callers map
        /// null to 30001.
        /// </summary>
        internal static T Decrypt<T>(ParaEncrypt obj) where T : class
        {
            return obj == null || string.IsNullOrEmpty(obj.data) ? null : AESOperator.DecryptJson<T>(obj.data);
        }

        /// <summary>
        /// 分页列表 {status,msg,dataList,count}：from 含条件，args 为参数
        /// </summary>
        internal static Dictionary<string, object> Page<T>(string cols, string from, string order, int page, int pagesize, Dictionary<string, object> args) where T : new()
        {
            int p, size;
            // Paging fills p and size from page and pagesize. skip is then (p-1)*size, so p 2 with
            // size 10 skips 10 rows.
            YbhUserBll.Paging(page, pagesize, out p, out size);
            // skip and size are written into the caller's dictionary, so the same args serve both
            // the list query and the count query.
            args["skip"] = (p - 1) * size;
            args["size"] = size;
            // cols, from and order are joined as SQL text, so from must begin with the from clause
            // and may carry a where. Values travel only through args.
            var list = SqlHelper.GetList<T>(cols + from + " order by " + order + " limit @skip,@size", args);
            // Count is queried only when the page has rows, so an empty page returns 30002 with no
            // count.
            if (list.Count == 0)
            {
                return LsfUserBasicInfoBll.Ret(30002, "未查到数据");
            }
            var d = LsfUserBasicInfoBll.Ret(10001, "ok", "dataList", list);
            // The count reuses from and its where but drops order and limit, which gives the total
            // across all pages.
            d["count"] = SqlHelper.ScalarInt("select count(*)" + from, args);
            return d;
        }

        /// <summary>
        /// 动态分页，列表每条带图片
        /// </summary>
        private static Dictionary<string, object> News(string where, int page, int pagesize, Dictionary<string, object> args, string extraCols = "", string order = Order)
        {
            // extraCols is appended to the select list; GetFujinList uses it to add a computed
            // distance column that its order then sorts by.
            var d = Page<lsfShejiaoNews>(Cols + extraCols, From + where, order, page, pagesize, args);
            object list;
            // dataList is present only on success, so images are loaded only for non-empty pages.
            if (d.TryGetValue("dataList", out list))
            {
                Pics((List<lsfShejiaoNews>)list);
            }
            return d;
        }

        private static void Pics(List<lsfShejiaoNews> list)
        {
            // The ids become a comma list such as "5,9,12", and find_in_set matches each image's
            // nid against it. This fetches all images for the page in one query, and they are then
            // grouped in memory.
            var ids = string.Join(",", list.Select(n => n.id));
            var pics = SqlHelper.GetList<lsfNewsPic>("select * from jdzj_newspic where find_in_set(cxljdzj_nid,@ids) order by cxljdzj_sort,cxljdzj_id", new { ids });
            foreach (var n in list)
            {
                // Each post gets a new list holding only its own images, in sort-then-id order;
                // the list is empty when the post has none.
                n.pics = pics.Where(x => x.nid == n.id).ToList();
            }
        }

        private static Dictionary<string, object> Args(object uid = null)
        {
            // Every dictionary carries uid, null by default, because several where and order
            // fragments refer to @uid.
            return new Dictionary<string, object> { { "uid", uid } };
        }

        /// <summary>
        /// 新增动态及其图片，返回新 id
        /// </summary>
        private static int Add(ParaShejiaoNews item, int lx)
        {
            // pics is a comma list with blank entries dropped, so "a.jpg, ,b.jpg" gives two
            // entries. Entries are trimmed only when they are stored.
            var pics = (item.pics ?? "").Split(',').Where(x => x.Trim() != "").ToList();
            // The cover pic falls back to the first listed image and then to an empty string.
            // Title, coordinates and city become empty strings when null, while content is passed
            // through as given.
            var id = SqlHelper.Insert("insert into jdzj_shejiaonews (cxljdzj_uid,cxljdzj_lx,cxljdzj_title,cxljdzj_content,cxljdzj_pic,cxljdzj_lng,cxljdzj_lat,cxljdzj_city) values (@uid,@lx,@title,@content,@pic,@lng,@lat,@city)",
                new { item.uid, lx, title = item.title ?? "", item.content, pic = item.pic ?? pics.FirstOrDefault() ?? "", lng = item.lng ?? "", lat = item.lat ?? "", city = item.city ?? "" });
            // Each image row stores its list position as sort, so Pics later returns images in
            // upload order.
            for (int i = 0; i < pics.Count; i++)
            {
                SqlHelper.Execute("insert into jdzj_newspic (cxljdzj_nid,cxljdzj_uid,cxljdzj_pic,cxljdzj_sort) values (@id,@uid,@pic,@i)", new { id, item.uid, pic = pics[i].Trim(), i });
            }
            return id;
        }

        /// <summary>
        /// 动态详情（阅读数加一），含图片、收藏数与评论数
        /// </summary>
        private static Dictionary<string, object> Info(int id)
        {
            // Hits are incremented before the read, so the returned post already counts this view.
            // A missing id updates nothing and returns 30002.
            SqlHelper.Execute("update jdzj_shejiaonews set cxljdzj_hits=cxljdzj_hits+1 where cxljdzj_id=@id", new { id });
            var list = SqlHelper.GetList<lsfShejiaoNews>(Cols + From + " where n.cxljdzj_id=@id", new { id });
            if (list.Count == 0)
            {
                return LsfUserBasicInfoBll.Ret(30002, "未查到数据");
            }
            // Pics is reused with a one-element list to attach the images.
            Pics(list);
            var d = LsfUserBasicInfoBll.Ret(10001, "ok", "data", list[0]);
            // Favourites and comments on posts use type 4, the same type that DelShejiao clears.
            d["stowCount"] = SqlHelper.ScalarInt("select count(*) from jdzj_stow where cxljdzj_type=4 and cxljdzj_objid=@id", new { id });
            d["commentCount"] = SqlHelper.ScalarInt("select count(*) from jdzj_comment where cxljdzj_type=4 and cxljdzj_objid=@id", new { id });
            return d;
        }

        /// <summary>
        /// 动态资讯列表（可按类型、发布者、关键字筛选）
        /// </summary>
        public Dictionary<string, object> GetShejiaoNewListByPage(ParaShejiaoNews item)
        {
            if (item == null)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // A uid or lx of 0 removes that filter. The keyword is wrapped in %, so an empty
            // keyword matches every non-null title or content.
            var args = Args(item.uid);
            args["lx"] = item.lx;
            args["kw"] = "%" + (item.keyword ?? "") + "%";
            return News(" where (@lx=0 or n.cxljdzj_lx=@lx) and (@uid=0 or n.cxljdzj_uid=@uid) and (n.cxljdzj_title like @kw or n.cxljdzj_content like @kw)", item.page, item.pagesize, args);
        }

        /// <summary>
        /// 添加文章（标题、内容必填）
        /// </summary>
        public Dictionary<string, object> AddShejiaoNew(ParaShejiaoNews item)
        {
            if (item == null || item.uid <= 0 || string.IsNullOrEmpty(item.title) || string.IsNullOrEmpty(item.content))
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // lx defaults to 2 when it is not positive.
            return LsfUserBasicInfoBll.Ret(10001, "ok", "id", Add(item, item.lx > 0 ? item.lx : 2));
        }

        /// <summary>
        /// 资讯详情
        /// </summary>
        public Dictionary<string, object> GetShejiaoNewsInfo(ParaShejiaoNews item)
        {
            return item == null || item.id <= 0 ? LsfUserBasicInfoBll.Ret(30001, "参数有误") : Info(item.id);
        }

        /// <summary>
        /// 删除自己的动态及其图片、收藏、评论、点赞
        /// </summary>
        public Dictionary<string, object> DelShejiao(ParaShejiaoNews item)
        {
            if (item == null || item.id <= 0 || item.uid <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // Both id and uid must match, so only the owner's post is removed. Zero affected rows
            // returns 30002 before any related rows are touched.
            if (SqlHelper.Execute("delete from jdzj_shejiaonews where cxljdzj_id=@id and cxljdzj_uid=@uid", new { item.id, item.uid }) <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30002, "删除失败");
            }
            // Images, plus type 4 favourites, comments and likes for the post, are removed in one
            // multi-statement call after the post itself.
            SqlHelper.Execute("delete from jdzj_newspic where cxljdzj_nid=@id; delete from jdzj_stow where cxljdzj_type=4 and cxljdzj_objid=@id; delete from jdzj_comment where cxljdzj_type=4 and cxljdzj_objid=@id; delete from jdzj_like where cxljdzj_type=4 and cxljdzj_objid=@id", new { item.id });
            return LsfUserBasicInfoBll.Ret(10001, "删除成功");
        }

        /// <summary>
        /// 附近圈子：有坐标的动态按距离（公里）由近到远
        /// </summary>
        public Dictionary<string, object> GetFujinList(lsfShejiaoNews item)
        {
            double lng, lat;
            // Both coordinates must parse as doubles, otherwise the call returns 30001. Here item
            // is an lsfShejiaoNews, not a ParaShejiaoNews.
            if (item == null || !double.TryParse(item.lng, out lng) || !double.TryParse(item.lat, out lat))
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            var args = Args();
            args["lng"] = lng;
            args["lat"] = lat;
            // Gives the great-circle distance in kilometres by the spherical law of cosines with
            // Earth radius 6371. least(1, …) clamps rounding overshoot so acos stays defined; two
            // identical points give 0.
            const string juli = "6371*acos(least(1,cos(radians(@lat))*cos(radians(n.cxljdzj_lat))*cos(radians(n.cxljdzj_lng)-radians(@lng))+sin(radians(@lat))*sin(radians(n.cxljdzj_lat))))";
            // Posts with empty coordinates are left out, and sorting by the cxljdzj_juli alias
            // puts the nearest first. The count query uses only from plus where, so it does not
            // need the distance column.
            return News(" where n.cxljdzj_lng<>'' and n.cxljdzj_lat<>''", item.page, item.pagesize, args, ", " + juli + " as cxljdzj_juli", "cxljdzj_juli, n.cxljdzj_id desc");
        }

        /// <summary>
        /// 按逗号分隔的 id 批量取动态
        /// </summary>
        public Dictionary<string, object> GetShejiaoNewListByIds(ParaShejiaoNews item)
        {
            if (item == null || string.IsNullOrEmpty(item.ids))
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            var args = Args();
            // Spaces are stripped because find_in_set matches exact comma-separated items; in "3,
            // 7" the second item would be " 7" and would not match 7.
            args["ids"] = item.ids.Replace(" ", "");
            // Requests page 1 with size 100 regardless of the caller's paging.
            return News(" where find_in_set(n.cxljdzj_id,@ids)", 1, 100, args);
        }

        /// <summary>
        /// 所关注用户发布的文章
        /// </summary>
        public Dictionary<string, object> GetGuanzhuShejiaoNewListByPage(ParaShejiaoNews item)
        {
            if (item == null || item.uid <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // Only articles (lx 2) are returned, from users that uid follows. In jdzj_guanzhu, uid
            // is the follower and gzuid is the followed user.
            return News(" where n.cxljdzj_lx=2 and n.cxljdzj_uid in (select cxljdzj_gzuid from jdzj_guanzhu where cxljdzj_uid=@uid)", item.page, item.pagesize, Args(item.uid));
        }

        /// <summary>
        /// 发说说（data 解密后为 ParaShejiaoNews：uid、content 或 pics 必填）
        /// </summary>
        public Dictionary<string, object> AddShuoshuoNew(ParaEncrypt obj)
        {
            var item = Decrypt<ParaShejiaoNews>(obj);
            // Either content or pics is enough, so an image-only post is allowed, and lx is fixed
            // to 1.
            if (item == null || item.uid <= 0 || (string.IsNullOrEmpty(item.content) && string.IsNullOrEmpty(item.pics)))
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            return LsfUserBasicInfoBll.Ret(10001, "ok", "id", Add(item, 1));
        }

        /// <summary>
        /// 惠圈：本城市（city 为空时全部）的动态，自己与所关注用户的在前
        /// </summary>
        public Dictionary<string, object> GetShejiaoNewsList(ParaShejiaoNews item)
        {
            if (item == null)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            var args = Args(item.uid);
            // An empty city turns off the city filter.
            args["city"] = item.city ?? "";
            return News(" where (@city='' or n.cxljdzj_city=@city)", item.page, item.pagesize, args, "",
                "(n.cxljdzj_uid=@uid or n.cxljdzj_uid in (select cxljdzj_gzuid from jdzj_guanzhu where cxljdzj_uid=@uid)) desc, " + Order);
        }

        /// <summary>
        /// 说说列表（data 解密后 uid 大于 0 时只取该用户的）
        /// </summary>
        public Dictionary<string, object> GetShuoshuoNewListByPage(ParaEncrypt obj)
        {
            var item = Decrypt<ParaShejiaoNews>(obj);
            if (item == null)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // lx is fixed to 1, and a uid of 0 lists every user's posts.
            return News(" where n.cxljdzj_lx=1 and (@uid=0 or n.cxljdzj_uid=@uid)", item.page, item.pagesize, Args(item.uid));
        }

        /// <summary>
        /// 主页动态：data 解密后 uid 为主页所属用户
        /// </summary>
        private static Dictionary<string, object> Zhuye(ParaEncrypt obj)
        {
            var item = Decrypt<ParaShejiaoNews>(obj);
            if (item == null || item.uid <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // Builds its own dictionary because it also needs lx; an lx of 0 returns all types for
            // that user.
            return News(" where n.cxljdzj_uid=@uid and (@lx=0 or n.cxljdzj_lx=@lx)", item.page, item.pagesize, new Dictionary<string, object> { { "uid", item.uid }, { "lx", item.lx } });
        }

        /// <summary>
        /// 主页右侧菜单：主页名称（nameSql 以 @uid 取）、头像、说说数与文章数；fans 时加粉丝数
        /// </summary>
        private static Dictionary<string, object> Menu(ParaEncrypt obj, string nameSql, bool fans)
        {
            var item = Decrypt<ParaShejiaoNews>(obj);
            if (item == null || item.uid <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            var uid = item.uid;
            // nameSql must take @uid, and a null result stops with 30002.
            var name = SqlHelper.Scalar(nameSql, new { uid });
            if (name == null)
            {
                return LsfUserBasicInfoBll.Ret(30002, "未查到数据");
            }
            var data = new Dictionary<string, object>
            {
                { "uid", uid },
                { "name", name },
                { "photo", SqlHelper.Scalar("select cxljdzj_photo from jdzj_userbasicinfo where cxljdzj_uid=@uid limit 1", new { uid }) ?? "" },
                { "shuoshuoCount", SqlHelper.ScalarInt("select count(*) from jdzj_shejiaonews where cxljdzj_uid=@uid and cxljdzj_lx=1", new { uid }) },
                { "wenzhangCount", SqlHelper.ScalarInt("select count(*) from jdzj_shejiaonews where cxljdzj_uid=@uid and cxljdzj_lx=2", new { uid }) }
            };
            if (fans)
            {
                // Fans are the follow rows whose gzuid is this uid.
                data["fansCount"] = SqlHelper.ScalarInt("select count(*) from jdzj_guanzhu where cxljdzj_gzuid=@uid", new { uid });
            }
            return LsfUserBasicInfoBll.Ret(10001, "ok", "data", data);
        }

        /// <summary>
        /// Each name query takes the non-empty name from its joined table and falls back to the
        /// account uname.
        /// </summary>
        private const string UserName = "select coalesce(nullif(b.cxljdzj_name2,''), u.cxljdzj_uname) from jdzj_user u left join jdzj_userbasicinfo b on b.cxljdzj_uid=u.cxljdzj_id where u.cxljdzj_id=@uid limit 1";
        private const string CompanyName = "select coalesce(nullif(c.cxljdzj_name,''), u.cxljdzj_uname) from jdzj_user u left join jdzj_company c on c.cxljdzj_uid=u.cxljdzj_id where u.cxljdzj_id=@uid limit 1";
        private const string DanweiName = "select coalesce(nullif(d.cxljdzj_name,''), u.cxljdzj_uname) from jdzj_user u left join jdzj_danwei d on d.cxljdzj_uid=u.cxljdzj_id where u.cxljdzj_id=@uid limit 1";

        /// <summary>
        /// Company menus use CompanyName, unit menus DanweiName, and personal and school menus
        /// UserName. The V2 and V12 menu variants add fansCount, and all list variants go through
        /// Zhuye.
        /// </summary>
        public Dictionary<string, object> GetShuoshuoNewMenu(ParaEncrypt obj) { return Menu(obj, UserName, false); }
        public Dictionary<string, object> GetQyZhuyeListByPage(ParaEncrypt obj) { return Zhuye(obj); }
        public Dictionary<string, object> GetQyZhuyeMenu(ParaEncrypt obj) { return Menu(obj, CompanyName, false); }
        public Dictionary<string, object> GetQyZhuyeMenuV2(ParaEncrypt obj) { return Menu(obj, CompanyName, true); }
        public Dictionary<string, object> GetSchoolZhuyeListByPage(ParaEncrypt obj) { return Zhuye(obj); }
        public Dictionary<string, object> GetSchoolZhuyeListByPageV12(ParaEncrypt obj) { return Zhuye(obj); }
        public Dictionary<string, object> GetSchoolZhuyeMenu(ParaEncrypt obj) { return Menu(obj, UserName, false); }
        public Dictionary<string, object> GetSchoolZhuyeMenuV12(ParaEncrypt obj) { return Menu(obj, UserName, true); }
        public Dictionary<string, object> GetDanweiZhuyeListByPage(ParaEncrypt obj) { return Zhuye(obj); }
        public Dictionary<string, object> GetDanweiZhuyeMenu(ParaEncrypt obj) { return Menu(obj, DanweiName, false); }

        /// <summary>
        /// 说说详情（data 解密后含 id）
        /// </summary>
        public Dictionary<string, object> GetShuoshuoNewsInfo(ParaEncrypt obj)
        {
            var item = Decrypt<ParaShejiaoNews>(obj);
            // Same as GetShejiaoNewsInfo, except that the id comes from the encrypted payload.
            return item == null || item.id <= 0 ? LsfUserBasicInfoBll.Ret(30001, "参数有误") : Info(item.id);
        }

        /// <summary>
        /// 删除自己的动态评论（type 1）、说说图片（type 2）、点赞（type 3）；data 解密后含 type、id、uid
        /// </summary>
        public Dictionary<string, object> DelInfo(ParaEncrypt obj)
        {
            var item = Decrypt<ParaShejiaoNews>(obj);
            // Index 0 is a placeholder so that type maps directly to a table: 1 is comments, 2 is
            // images, 3 is likes.
            var tables = new[] { "", "jdzj_comment", "jdzj_newspic", "jdzj_like" };
            // type is checked to lie in 1 to 3 before indexing, so tables[item.type] stays in
            // range and the table name comes only from this array.
            if (item == null || item.id <= 0 || item.uid <= 0 || item.type < 1 || item.type > 3)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // Matching both id and uid limits the delete to the caller's own row, and zero
            // affected rows gives 30002.
            return SqlHelper.Execute("delete from " + tables[item.type] + " where cxljdzj_id=@id and cxljdzj_uid=@uid", new { item.id, item.uid }) > 0 ? LsfUserBasicInfoBll.Ret(10001, "删除成功") : LsfUserBasicInfoBll.Ret(30002, "删除失败");
        }
    }
}
