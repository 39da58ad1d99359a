/*
 * Reads online courses from jdzj_kecheng and their levels from jdzj_kechenglevel, and wraps them
 * in KechengResult or ShareResult. Status is 10001 when data is found and 30002 when nothing
 * matched. Course lists page with limit and offset, ordered by cxljdzj_sort and then newest id.
 * The two level queries share the Levels helper. UpdateKponline is the only writer: it raises one
 * course's hit count and then recomputes the hottest flag for that course's whole category.
 */
using System.Collections.Generic;
using JALLARAModel;
using JDZJDAL;

namespace JDZJBLL
{
    /// <summary>
    /// 在线课程
    /// </summary>
    public class YxKechengBll
    {
        /// <summary>
        /// 首页课程：推荐课程，按排序
        /// </summary>
        public KechengResult GetCourseOfIndex(ParaKecheng item)
        {
            // A null item is accepted here and gives 6 rows. Only courses with cxljdzj_tuijian=1
            // are taken, and count is the number of rows returned, not a table total.
            int size = item == null || item.pageSize <= 0 ? 6 : item.pageSize;
            var list = SqlHelper.GetList<yxKecheng>("select * from jdzj_kecheng where cxljdzj_tuijian=1 order by cxljdzj_sort,cxljdzj_id desc limit @size", new { size });
            return list.Count == 0 ? new KechengResult { status = 30002, msg = "返回数据为空" } : new KechengResult { status = 10001, msg = "ok", dataList = list, count = list.Count };
        }

        /// <summary>
        /// 分页课程：按分类、类型筛选（0 为不限）
        /// </summary>
        public KechengResult GetCourseListByPage(ParaKecheng item)
        {
            if (item == null)
            {
                return new KechengResult { status = 30001, msg = "参数有误" };
            }
            // A non-positive pageIndex becomes 1 and a non-positive pageSize becomes 10, so
            // pageIndex 2 with size 10 gives skip 10.
            int pageIndex = item.pageIndex <= 0 ? 1 : item.pageIndex, pageSize = item.pageSize <= 0 ? 10 : item.pageSize;
            // Passing 0 for classid or kctype makes that condition true for every row, so 0 means
            // no filter. The same fragment feeds both the count and the page query, so the two
            // agree.
            const string from = " from jdzj_kecheng where (@classid=0 or cxljdzj_classid=@classid) and (@kctype=0 or cxljdzj_kctype=@kctype)";
            var args = new { item.classid, item.kctype, skip = (pageIndex - 1) * pageSize, size = pageSize };
            int count = SqlHelper.ScalarInt("select count(*)" + from, args);
            var list = SqlHelper.GetList<yxKecheng>("select *" + from + " order by cxljdzj_sort,cxljdzj_id desc limit @skip,@size", args);
            // count is the filtered total, not the page length, and an empty page still reports
            // 30002.
            return list.Count == 0 ? new KechengResult { status = 30002, msg = "返回数据为空" } : new KechengResult { status = 10001, msg = "ok", dataList = list, count = count };
        }

        /// <summary>
        /// 课程详情
        /// </summary>
        public KechengResult GetCourseDetail(ParaKecheng item)
        {
            if (item == null || item.id <= 0)
            {
                return new KechengResult { status = 30001, msg = "参数有误" };
            }
            var model = SqlHelper.GetModel<yxKecheng>("select * from jdzj_kecheng where cxljdzj_id=@id", new { item.id });
            return model == null ? new KechengResult { status = 30002, msg = "返回数据为空" } : new KechengResult { status = 10001, msg = "ok", ajinfo = model };
        }

        /// <summary>
        /// 课程等级
        /// </summary>
        public KechengResult GetCourseLevel(ParaKecheng item)
        {
            return Levels("select cxljdzj_id,cxljdzj_kcdj from jdzj_kechenglevel order by cxljdzj_id");
        }

        /// <summary>
        /// 课程升级条件（各等级所需学习量）
        /// </summary>
        public KechengResult GetCourseCounty(ParaKecheng item)
        {
            return Levels("select cxljdzj_id,cxljdzj_gxly from jdzj_kechenglevel order by cxljdzj_gxly");
        }

        /// <summary>
        /// Shared by GetCourseLevel and GetCourseCounty, which differ only in the selected columns
        /// and the sort. The other properties of each yxKechengLevel keep their defaults.
        /// </summary>
        private static KechengResult Levels(string sql)
        {
            var list = SqlHelper.GetList<yxKechengLevel>(sql);
            return list.Count == 0 ? new KechengResult { status = 30002, msg = "返回数据为空" } : new KechengResult { status = 10001, msg = "ok", levelList = list };
        }

        /// <summary>
        /// 课程价格：现价、原价、vip1、vip2
        /// </summary>
        public KechengResult GetCoursePrice(ParaKecheng item)
        {
            if (item == null || item.id <= 0)
            {
                return new KechengResult { status = 30001, msg = "参数有误" };
            }
            // Only the id and the four price columns are loaded, so the other fields of the
            // returned model keep their defaults.
            var model = SqlHelper.GetModel<yxKecheng>("select cxljdzj_id,cxljdzj_price,cxljdzj_price1,cxljdzj_price2,cxljdzj_price3 from jdzj_kecheng where cxljdzj_id=@id", new { item.id });
            return model == null ? new KechengResult { status = 30002, msg = "返回数据为空" } : new KechengResult { status = 10001, msg = "ok", ajinfo = model };
        }

        /// <summary>
        /// 各类型课程数量（键为课程类型）
        /// </summary>
        public KechengResult GetCount(ParaKecheng item)
        {
            var counts = new Dictionary<string, int>();
            // Each group row gives a course type and its count, keyed by the type as a string;
            // type 2 with 15 courses becomes "2" → 15. With no courses the method still returns
            // 10001, with an empty dictionary and a total of 0 from the separate full count.
            using (var dr = SqlHelper.Reader("select cxljdzj_kctype,count(*) from jdzj_kecheng group by cxljdzj_kctype"))
            {
                while (dr.Read())
                {
                    counts[dr.GetInt32(0).ToString()] = dr.GetInt32(1);
                }
            }
            return new KechengResult { status = 10001, msg = "ok", countInfo = counts, count = SqlHelper.ScalarInt("select count(*) from jdzj_kecheng") };
        }

        /// <summary>
        /// 课程分享内容：标题、简介
        /// </summary>
        public ShareResult GetCourseFxInfo(ParaKecheng item)
        {
            // A null item or a non-positive id skips the query and falls through to 30002, like a
            // missing course.
            var model = item == null || item.id <= 0 ? null : SqlHelper.GetModel<yxKecheng>("select * from jdzj_kecheng where cxljdzj_id=@id", new { item.id });
            if (model == null)
            {
                return new ShareResult { status = 30002, msg = "返回数据为空" };
            }
            return new ShareResult { status = 10001, msg = "ok", title = model.title, content = model.intro, pic = model.pic };
        }

        /// <summary>
        /// 浏览量加一，并把同分类中浏览量最高的课程标为最热
        /// </summary>
        public int UpdateKponline(ParaKecheng item)
        {
            // Short-circuiting means the hit update runs only for a positive id. 0 affected rows
            // means no such course, and the flag pass below is skipped.
            if (item == null || item.id <= 0 || SqlHelper.Execute("update jdzj_kecheng set cxljdzj_hits=cxljdzj_hits+1 where cxljdzj_id=@id", new { item.id }) == 0)
            {
                return 0;
            }
            // The derived table holds the maximum hits per category. Every course in the updated
            // course's category gets kponline 1 when its hits equal that maximum and 0 otherwise.
            // With hits 5, 9 and 9, two courses are flagged.
            SqlHelper.Execute("update jdzj_kecheng k join (select cxljdzj_classid c, max(cxljdzj_hits) m from jdzj_kecheng group by cxljdzj_classid) x on k.cxljdzj_classid=x.c"
                + " set k.cxljdzj_kponline=if(k.cxljdzj_hits=x.m,1,0) where k.cxljdzj_classid=(select cxljdzj_classid from jdzj_kecheng where cxljdzj_id=@id)", new { item.id });
            return 1;
        }
    }
}
