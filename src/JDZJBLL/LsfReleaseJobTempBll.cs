/*
 * Reads and writes jdzj_releasejobtemp rows keyed by job id and type. Lists need a type and may
 * also filter by uid. Lookups and edits match a job id with an optional type, and deletion accepts
 * either a row id or a job id. Every method returns 30001 for missing keys and 30002 when the
 * query finds, adds or changes no row.
 */
using System;
using JDZJDAL;
using JDZJModel;

namespace JDZJBLL
{
    /// <summary>
    /// 发布职位自动推送临时表
    /// </summary>
    public class LsfReleaseJobTempBll
    {
        private static ReleaseJobTempResult Fail(int status, string msg)
        {
            return new ReleaseJobTempResult() { status = status, msg = msg };
        }

        /// <summary>
        /// 按类型（及企业）查询临时表记录，按刷新时间倒序
        /// </summary>
        public ReleaseJobTempResult GetReleaseJobTempList(lsfReleaseJobTemp item)
        {
            if (item == null || item.type <= 0)
                return Fail(30001, "参数有误");
            // A uid of 0 or below lists every company's rows of that type. Rows are ordered by
            // newest refresh time, with the id breaking ties.
            var list = SqlHelper.GetList<lsfReleaseJobTemp>("select * from jdzj_releasejobtemp where cxljdzj_type=@type and (@uid<=0 or cxljdzj_uid=@uid) order by cxljdzj_refreshTime desc,cxljdzj_id desc", new { item.type, item.uid });
            if (list.Count <= 0)
                return Fail(30002, "未查到数据");
            return new ReleaseJobTempResult() { status = 10001, msg = "ok", dataList = list };
        }

        /// <summary>
        /// 按职位id（及类型）查询一条记录
        /// </summary>
        public ReleaseJobTempResult GetReleaseJobTempInfo(lsfReleaseJobTemp item)
        {
            if (item == null || item.jobid <= 0)
                return Fail(30001, "参数有误");
            // A type of 0 or below matches any type. When a job has several rows, the one with the
            // highest id is returned.
            var model = SqlHelper.GetModel<lsfReleaseJobTemp>("select * from jdzj_releasejobtemp where cxljdzj_jobid=@jobid and (@type<=0 or cxljdzj_type=@type) order by cxljdzj_id desc limit 1", new { item.jobid, item.type });
            if (model == null)
                return Fail(30002, "未查到数据");
            return new ReleaseJobTempResult() { status = 10001, msg = "ok", data = model };
        }

        /// <summary>
        /// 新增记录（刷新时间为空时取当前时间）
        /// </summary>
        public ReleaseJobTempResult AddReleaseJobTemp(lsfReleaseJobTemp item)
        {
            // A row needs a type, plus either a positive job id or non-empty content.
            if (item == null || item.type <= 0 || (item.jobid <= 0 && string.IsNullOrEmpty(item.content)))
                return Fail(30001, "参数有误");
            DateTime refreshTime;
            // An empty or unparsable time falls back to now. The string written back to item is
            // normalized to yyyy-MM-dd HH:mm:ss and appears in the returned data.
            if (!DateTime.TryParse(item.refreshTime, out refreshTime))
                refreshTime = DateTime.Now;
            item.refreshTime = refreshTime.ToString("yyyy-MM-dd HH:mm:ss");
            // Null content is stored as an empty string. A non-positive id from Insert is reported
            // as 30002.
            item.id = SqlHelper.Insert("insert into jdzj_releasejobtemp (cxljdzj_uid,cxljdzj_jobid,cxljdzj_type,cxljdzj_content,cxljdzj_refreshTime) values (@uid,@jobid,@type,@content,@refreshTime)",
                new { item.uid, item.jobid, item.type, content = item.content ?? "", refreshTime });
            if (item.id <= 0)
                return Fail(30002, "添加失败");
            return new ReleaseJobTempResult() { status = 10001, msg = "添加成功", data = item };
        }

        /// <summary>
        /// 修改职位对应记录的刷新时间和内容
        /// </summary>
        public ReleaseJobTempResult EditReleaseJobTemp(lsfReleaseJobTemp item)
        {
            if (item == null || item.jobid <= 0)
                return Fail(30001, "参数有误");
            DateTime refreshTime;
            if (!DateTime.TryParse(item.refreshTime, out refreshTime))
                refreshTime = DateTime.Now;
            // The refresh time always changes, falling back to now. Null content keeps the stored
            // value, while an empty string overwrites it. A type of 0 or below updates that job's
            // rows of every type.
            int n = SqlHelper.Execute("update jdzj_releasejobtemp set cxljdzj_refreshTime=@refreshTime,cxljdzj_content=if(@content is null,cxljdzj_content,@content) where cxljdzj_jobid=@jobid and (@type<=0 or cxljdzj_type=@type)",
                new { refreshTime, item.content, item.jobid, item.type });
            if (n <= 0)
                return Fail(30002, "修改失败");
            return new ReleaseJobTempResult() { status = 10001, msg = "修改成功" };
        }

        /// <summary>
        /// 删除职位对应的记录
        /// </summary>
        public ReleaseJobTempResult DelReleaseJobTemp(lsfReleaseJobTemp item)
        {
            if (item == null || (item.jobid <= 0 && item.id <= 0))
                return Fail(30001, "参数有误");
            // The two conditions are joined by OR. A positive id deletes that row, and a positive
            // job id deletes that job's rows of the given type, or of every type when type is 0 or
            // below. Passing both removes the union.
            int n = SqlHelper.Execute("delete from jdzj_releasejobtemp where (@id>0 and cxljdzj_id=@id) or (@jobid>0 and cxljdzj_jobid=@jobid and (@type<=0 or cxljdzj_type=@type))", new { item.id, item.jobid, item.type });
            if (n <= 0)
                return Fail(30002, "删除失败");
            return new ReleaseJobTempResult() { status = 10001, msg = "删除成功" };
        }
    }
}
