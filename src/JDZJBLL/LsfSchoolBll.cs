/*
 * Serves degree-course data from jdzj_school as a paged list, a detail record and share text, each
 * wrapped in a status dictionary or a ShareResult. The detail and share methods both load the row
 * through Get. Get returns null for a null item or a non-positive id, so bad input there gives
 * 30002 rather than 30001.
 */
using System.Collections.Generic;
using JDZJDAL;
using JDZJModel;

namespace JDZJBLL
{
    /// <summary>
    /// 学历课程
    /// </summary>
    public class LsfSchoolBll
    {
        /// <summary>
        /// 学历课程分页列表（cengci 大于 0 时限定层次）
        /// </summary>
        public object GetXueliCourseListByPage(lsfSchool item)
        {
            if (item == null)
            {
                return new Dictionary<string, object> { { "status", 30001 }, { "msg", "参数有误" } };
            }
            // Non-positive paging values fall back to page 1 and size 10. For example, page 3 with
            // size 10 gives skip 20.
            int pageIndex = item.pageIndex <= 0 ? 1 : item.pageIndex, pageSize = item.pageSize <= 0 ? 10 : item.pageSize;
            var args = new { item.cengci, skip = (pageIndex - 1) * pageSize, size = pageSize };
            // A cengci of 0 turns off the level filter. The same where text and args feed both the
            // count query and the list query, so count follows the same filter as the rows.
            const string where = " from jdzj_school where (@cengci=0 or cxljdzj_cengci=@cengci)";
            int count = SqlHelper.ScalarInt("select count(*)" + where, args);
            var list = SqlHelper.GetList<lsfSchool>("select cxljdzj_id,cxljdzj_title,cxljdzj_schoolname,cxljdzj_cengci,cxljdzj_pic,cxljdzj_intro,cxljdzj_price,cxljdzj_addtime" + where + " order by cxljdzj_id desc limit @skip,@size", args);
            // A page past the end returns 30002 even when count is positive.
            if (list.Count == 0)
            {
                return new Dictionary<string, object> { { "status", 30002 }, { "msg", "返回数据为空" } };
            }
            return new Dictionary<string, object> { { "status", 10001 }, { "msg", "ok" }, { "dataList", list }, { "count", count } };
        }

        /// <summary>
        /// 学历课程详情
        /// </summary>
        public object GetCourseDetail(lsfSchool item)
        {
            var model = Get(item);
            if (model == null)
            {
                return new Dictionary<string, object> { { "status", 30002 }, { "msg", "返回数据为空" } };
            }
            return new Dictionary<string, object> { { "status", 10001 }, { "msg", "ok" }, { "data", model } };
        }

        /// <summary>
        /// 学历课程分享内容
        /// </summary>
        public object GetCourseFxInfo(lsfSchool item)
        {
            var model = Get(item);
            if (model == null)
            {
                return new ShareResult { status = 30002, msg = "返回数据为空" };
            }
            // The share title joins the school name and the course title with a middle dot.
            return new ShareResult { status = 10001, msg = "ok", title = model.schoolname + "·" + model.title, content = model.intro, pic = model.pic };
        }

        private static lsfSchool Get(lsfSchool item)
        {
            return item == null || item.id <= 0 ? null : SqlHelper.GetModel<lsfSchool>("select * from jdzj_school where cxljdzj_id=@id", new { item.id });
        }
    }
}
