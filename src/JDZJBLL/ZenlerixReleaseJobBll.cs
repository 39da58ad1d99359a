/*
 * Serves job postings from jdzj_releasejob to company, job seeker and share pages. Most lists pass
 * a where fragment and named arguments to Query, which counts the matches and loads one page
 * joined with the company name; Live adds the online, approved and unexpired rule. Encrypted
 * requests are unpacked by Para, and methods for the logged-in company take its uid from
 * LsfUserVipBll.LoginUid() rather than from the request. Results are either typed result objects
 * or dictionaries built by Ret, with 10001 for success and 300xx codes for bad input or no data.
 */
using System;
using System.Collections.Generic;
using JALLARAModel;
using JDZJDAL;
using LitJson;
using ZenlerixComm;

namespace JDZJBLL
{
    /// <summary>
    /// 企业发布的职位（type 1全职 2兼职 3微招聘 4校园招聘；state 1上线 0下线；shenhe 1审核通过）
    /// </summary>
    public class ZenlerixReleaseJobBll
    {
        /// <summary>
        /// Every list and detail read starts here, and all where fragments must use the alias j.
        /// The left join keeps jobs whose company row is missing and leaves companyname null for
        /// them.
        /// </summary>
        private const string Sel = "select j.*,c.cxljdzj_name as cxljdzj_companyname from jdzj_releasejob j left join jdzj_company c on c.cxljdzj_uid=j.cxljdzj_uid";
        /// <summary>
        /// Starts with a space so callers can append it straight after "and". A job is live only
        /// when it is online, approved and its end date is still in the future.
        /// </summary>
        private const string Live = " j.cxljdzj_state=1 and j.cxljdzj_shenhe=1 and j.cxljdzj_enddate>now()";
        /// <summary>
        /// Squared planar distance in degrees, used only as a sort key; leaving out the square root
        /// keeps the same order. A job at (120.1, 30.2) seen from centre (120, 30) scores
        /// 0.01+0.04=0.05.
        /// </summary>
        private const string Near = "(j.cxljdzj_lng-@lng)*(j.cxljdzj_lng-@lng)+(j.cxljdzj_lat-@lat)*(j.cxljdzj_lat-@lat)";
        /// <summary>
        /// Insert and update share this list, so both write the same columns. A type of 0 or less
        /// is stored as 1, null text fields become "", and updatetime is reset to now() on every
        /// save.
        /// </summary>
        private const string Cols = "cxljdzj_jobname=@jobname,cxljdzj_type=if(@type>0,@type,1),cxljdzj_zwtype=@zwtype,cxljdzj_tradeid=@tradeid,cxljdzj_province=@province,cxljdzj_city=@city,cxljdzj_county=@county,"
            + "cxljdzj_addressid=@addressid,cxljdzj_address=ifnull(@address,''),cxljdzj_lng=@lng,cxljdzj_lat=@lat,cxljdzj_num=@num,cxljdzj_edu=ifnull(@edu,''),cxljdzj_exp=ifnull(@exp,''),cxljdzj_sex=@sex,cxljdzj_age=ifnull(@age,''),"
            + "cxljdzj_salary=ifnull(@salary,''),cxljdzj_minsalary=@minsalary,cxljdzj_maxsalary=@maxsalary,cxljdzj_welfare=ifnull(@welfare,''),cxljdzj_content=@content,cxljdzj_lxr=ifnull(@lxr,''),cxljdzj_phone=ifnull(@phone,''),"
            + "cxljdzj_email=ifnull(@email,''),cxljdzj_pic=ifnull(@pic,''),cxljdzj_video=ifnull(@video,''),cxljdzj_isfx=@isfx,cxljdzj_wstype=@wstype,cxljdzj_updatetime=now()";

        /// <summary>
        /// Returns null when the wrapper is null; otherwise its data field is AES-decrypted and
        /// parsed as JSON.
        /// </summary>
        private static ParaReleaseJob Para(ParaEncrypt item)
        {
            return item == null ? null : AESOperator.DecryptJson<ParaReleaseJob>(item.data);
        }

        /// <summary>
        /// kv is read as alternating key and value pairs, and an odd trailing element is dropped.
        /// Ret(10001,"ok","count",3) yields status, msg and count entries.
        /// </summary>
        private static Dictionary<string, object> Ret(int status, string msg, params object[] kv)
        {
            var d = new Dictionary<string, object> { { "status", status }, { "msg", msg } };
            for (int i = 0; i + 1 < kv.Length; i += 2)
                d[(string)kv[i]] = kv[i + 1];
            return d;
        }

        /// <summary>
        /// Builds a SQL argument dictionary through Ret, so it also carries status and msg entries
        /// that none of the SQL here refers to.
        /// </summary>
        private static Dictionary<string, object> Args(params object[] kv)
        {
            return Ret(0, "", kv);
        }

        /// <summary>
        /// Flattens a ReleaseJobResult into the dictionary form, keeping only status, msg, count
        /// and dataList.
        /// </summary>
        private static Dictionary<string, object> Of(ReleaseJobResult r)
        {
            return Ret(r.status, r.msg, "count", r.count, "dataList", r.dataList);
        }

        /// <summary>
        /// 分页查询职位，where 为固定条件，值在 args 中
        /// </summary>
        private static ReleaseJobResult Query(string where, Dictionary<string, object> args, int page, int pagesize, string order = "j.cxljdzj_refreshdate desc,j.cxljdzj_id desc")
        {
            // Paging of 0 or less falls back to page 1 of 10, and page 3 with size 20 puts skip at
            // 40. The args dictionary is changed in place, so a caller that reuses it afterwards
            // also sees the skip and size entries.
            page = page <= 0 ? 1 : page;
            pagesize = pagesize <= 0 ? 10 : pagesize;
            args["skip"] = (page - 1) * pagesize;
            args["size"] = pagesize;
            var r = new ReleaseJobResult() { status = 10001, msg = "ok" };
            // The count query has no join, so where may only refer to j columns and parameters.
            // The list query reuses the same fragment behind Sel.
            r.count = SqlHelper.ScalarInt("select count(*) from jdzj_releasejob j where " + where, args);
            r.dataList = SqlHelper.GetList<zenlerixReleaseJob>(Sel + " where " + where + " order by " + order + " limit @skip,@size", args);
            // dataList is still filled when count is 0; only status and msg mark the empty case.
            if (r.count <= 0)
            {
                r.status = 30001;
                r.msg = "未查到数据";
            }
            return r;
        }

        /// <summary>
        /// 逗号分隔的 id 串转成参数列表（@i0,@i1...），没有有效 id 时返回 null
        /// </summary>
        private static string InIds(string ids, Dictionary<string, object> args)
        {
            // Each accepted id is stored as argument i<n> and named @i<n> in the same step,
            // because names.Count is read before the Add. "3, x,0,7" gives i0=3 and i1=7 and
            // returns "@i0,@i1". Only placeholder names reach the SQL text; the values stay
            // parameters.
            var names = new List<string>();
            foreach (string s in (ids ?? "").Split(','))
            {
                int v;
                if (int.TryParse(s.Trim(), out v) && v > 0)
                {
                    args["i" + names.Count] = v;
                    names.Add("@i" + names.Count);
                }
            }
            return names.Count == 0 ? null : string.Join(",", names);
        }

        /// <summary>
        /// 查询结果转成字典列表
        /// </summary>
        private static List<Dictionary<string, object>> Rows(string sql, object args)
        {
            // Column names become keys, so the aliases in the SQL decide the JSON names, and
            // DBNull turns into null. The using block disposes the reader once the rows are
            // copied.
            var list = new List<Dictionary<string, object>>();
            using (var dr = SqlHelper.Reader(sql, args))
            {
                while (dr.Read())
                {
                    var row = new Dictionary<string, object>();
                    for (int i = 0; i < dr.FieldCount; i++)
                        row[dr.GetName(i)] = dr.IsDBNull(i) ? null : dr.GetValue(i);
                    list.Add(row);
                }
            }
            return list;
        }

        /// <summary>
        /// 企业的职位列表（上线且审核通过）
        /// </summary>
        public ReleaseJobResult GetJobListByPage(ParaReleaseJob item)
        {
            // A missing or non-positive uid returns null instead of a status object.
            if (item == null || item.uid <= 0)
                return null;
            // Sorts by add time instead of Query's default refresh time.
            return Query("j.cxljdzj_uid=@uid and" + Live, Args("uid", item.uid), item.page, item.pagesize, "j.cxljdzj_addtime desc,j.cxljdzj_id desc");
        }

        /// <summary>
        /// 企业的校园招聘职位列表
        /// </summary>
        public ReleaseJobResult GetXspJobListByPage(ParaReleaseJob item)
        {
            if (item == null || item.uid <= 0)
                return null;
            return Query("j.cxljdzj_uid=@uid and j.cxljdzj_type=4 and" + Live, Args("uid", item.uid), item.page, item.pagesize, "j.cxljdzj_addtime desc,j.cxljdzj_id desc");
        }

        /// <summary>
        /// 企业的职位列表（兼职/微招聘除外）
        /// </summary>
        public ReleaseJobResult GetJobListByPage2(ParaReleaseJob item)
        {
            if (item == null || item.uid <= 0)
                return null;
            return Query("j.cxljdzj_uid=@uid and j.cxljdzj_type not in (2,3) and" + Live, Args("uid", item.uid), item.page, item.pagesize, "j.cxljdzj_addtime desc,j.cxljdzj_id desc");
        }

        /// <summary>
        /// 兼职职位列表（可按城市）
        /// </summary>
        public ReleaseJobResult GetJianzhiJobListByPage(ParaReleaseJob item)
        {
            if (item == null)
                return null;
            // A city of 0 or less turns off the city test, so all live part-time jobs are listed.
            return Query("j.cxljdzj_type=2 and (@city<=0 or j.cxljdzj_city=@city) and" + Live, Args("city", item.city), item.page, item.pagesize);
        }

        /// <summary>
        /// 双选会报名列表：加密参数 {sxhid,page,pagesize}
        /// </summary>
        public object GetListByPageOfShuangxuanhuiBaoming(ParaEncrypt obj)
        {
            ParaReleaseJob para = Para(obj);
            if (para == null || para.sxhid <= 0)
                return Ret(30001, "参数有误");
            // Paging is worked out here instead of in Query. Math.Max lifts a page of 0 or less to
            // 1, so page 1 with size 10 gives skip 0.
            int size = para.pagesize <= 0 ? 10 : para.pagesize;
            var args = Args("sxhid", para.sxhid, "skip", (Math.Max(para.page, 1) - 1) * size, "size", size);
            // The count and list queries share args, including skip and size, which the count
            // query does not refer to.
            int count = SqlHelper.ScalarInt("select count(*) from jdzj_shuangxuanhuibaoming where cxljdzj_sxhid=@sxhid", args);
            if (count <= 0)
                return Ret(30002, "未查到数据");
            var list = Rows("select b.cxljdzj_id as id,b.cxljdzj_uid as uid,c.cxljdzj_name as companyname,b.cxljdzj_jobids as jobids,b.cxljdzj_addtime as addtime from jdzj_shuangxuanhuibaoming b left join jdzj_company c on c.cxljdzj_uid=b.cxljdzj_uid where b.cxljdzj_sxhid=@sxhid order by b.cxljdzj_id desc limit @skip,@size", args);
            return Ret(10001, "ok", "count", count, "dataList", list);
        }

        /// <summary>
        /// 企业是否有在招职位（兼职/微招聘除外），msg 为职位数
        /// </summary>
        public Result HasReleaseJob(ParaReleaseJob item)
        {
            if (item == null || item.uid <= 0)
                return new Result() { status = 30001, msg = "参数有误" };
            // Uses the same rule as GetJobCount2, and the count is sent back as text in msg.
            int count = SqlHelper.ScalarInt("select count(*) from jdzj_releasejob j where j.cxljdzj_uid=@uid and j.cxljdzj_type not in (2,3) and" + Live, new { item.uid });
            if (count <= 0)
                return new Result() { status = 30002, msg = "暂无职位" };
            return new Result() { status = 10001, msg = count.ToString() };
        }

        /// <summary>
        /// 企业发布的职位数
        /// </summary>
        public int GetJobCount(ParaReleaseJob item)
        {
            // Counts every job of the company, whatever its state, approval or end date.
            return item == null ? 0 : SqlHelper.ScalarInt("select count(*) from jdzj_releasejob where cxljdzj_uid=@uid", new { item.uid });
        }

        /// <summary>
        /// 企业在招的职位数（兼职/微招聘除外）
        /// </summary>
        public int GetJobCount2(ParaReleaseJob item)
        {
            return item == null ? 0 : SqlHelper.ScalarInt("select count(*) from jdzj_releasejob j where j.cxljdzj_uid=@uid and j.cxljdzj_type not in (2,3) and" + Live, new { item.uid });
        }

        /// <summary>
        /// 职位详情
        /// </summary>
        public zenlerixReleaseJob GetJobInfo(int id)
        {
            return SqlHelper.GetModel<zenlerixReleaseJob>(Sel + " where j.cxljdzj_id=@id", new { id });
        }

        /// <summary>
        /// 求职者看职位详情：上线职位，非发布者本人查看时浏览数加一
        /// </summary>
        public zenlerixReleaseJob GetJobInfo2(int id, int uid, int wstype)
        {
            // Only live jobs are found. The view counter rises in the table and in the returned
            // copy unless uid matches the publisher.
            zenlerixReleaseJob model = SqlHelper.GetModel<zenlerixReleaseJob>(Sel + " where j.cxljdzj_id=@id and" + Live, new { id });
            if (model != null && model.uid != uid)
            {
                SqlHelper.Execute("update jdzj_releasejob set cxljdzj_hits=cxljdzj_hits+1 where cxljdzj_id=@id", new { id });
                model.hits++;
            }
            return model;
        }

        /// <summary>
        /// 地图范围内的职位，按离中心点由近及远
        /// </summary>
        public ReleaseJobResult GetJobListByLocation(ParaReleaseJob item)
        {
            // Min and Max put the corners in order, so lng1=121 and lng2=120 still give a range of
            // 120 to 121. lng and lat are the centre that Near sorts by.
            var args = Args("lng", item.lng, "lat", item.lat, "lng1", Math.Min(item.lng1, item.lng2), "lng2", Math.Max(item.lng1, item.lng2), "lat1", Math.Min(item.lat1, item.lat2), "lat2", Math.Max(item.lat1, item.lat2));
            return Query("j.cxljdzj_lng between @lng1 and @lng2 and j.cxljdzj_lat between @lat1 and @lat2 and" + Live, args, item.page, item.pagesize, Near);
        }

        /// <summary>
        /// 附近职位：{lng,lat,page,pagesize}
        /// </summary>
        public ReleaseJobResult GetNearbyList(zenlerixReleaseJob2 item)
        {
            // Coordinates of 0 or less are refused, and the lng>0 condition drops jobs that have
            // no stored position.
            if (item == null || item.lng <= 0 || item.lat <= 0)
                return new ReleaseJobResult() { status = 30001, msg = "参数有误" };
            return Query("j.cxljdzj_lng>0 and" + Live, Args("lng", item.lng, "lat", item.lat), item.page, item.pagesize, Near);
        }

        /// <summary>
        /// 放心APP职位列表：审核通过且未过期，可按关键词、城市
        /// </summary>
        public ReleaseJobOfBelronexAppIndexResult GetJobListByPageOfRpoV1(ParaReleaseJob item)
        {
            // A null request becomes an empty one, so the list falls back to page 1 of 10 with no
            // filters. An empty keyword, or a city of 0 or less, turns that filter off.
            item = item ?? new ParaReleaseJob();
            ReleaseJobResult r = Query("(@keyword='' or j.cxljdzj_jobname like concat('%',@keyword,'%')) and (@city<=0 or j.cxljdzj_city=@city) and" + Live,
                Args("keyword", item.keyword ?? "", "city", item.city), item.page, item.pagesize);
            // Copies the fields into the app's result type; data is not set.
            return new ReleaseJobOfBelronexAppIndexResult() { status = r.status, msg = r.msg, count = r.count, dataList = r.dataList };
        }

        /// <summary>
        /// 放心APP职位详情：审核通过且未过期
        /// </summary>
        public ReleaseJobResult GetJobInfoOfRpoV1(ParaReleaseJob item)
        {
            if (item == null || item.id <= 0)
                return new ReleaseJobResult() { status = 30001, msg = "参数有误" };
            // Only live jobs are returned, and no counter is changed.
            zenlerixReleaseJob model = SqlHelper.GetModel<zenlerixReleaseJob>(Sel + " where j.cxljdzj_id=@id and" + Live, new { item.id });
            if (model == null)
                return new ReleaseJobResult() { status = 30002, msg = "未查到数据" };
            return new ReleaseJobResult() { status = 10001, msg = "ok", count = 1, data = model };
        }

        /// <summary>
        /// 转发职位列表（网站用）
        /// </summary>
        public Dictionary<string, object> GetFxJobListByPageOfRpoV1(ParaReleaseJob item)
        {
            item = item ?? new ParaReleaseJob();
            // Only live jobs marked isfx=1 are listed, with the most recently refreshed first.
            return Of(Query("j.cxljdzj_isfx=1 and" + Live, Args(), item.page, item.pagesize));
        }

        /// <summary>
        /// 职位转发页面：职位详情（转发数加一）及该企业其他转发职位
        /// </summary>
        public Dictionary<string, object> GetFxJobFxInfoV1(ParaReleaseJob item)
        {
            if (item == null || item.id <= 0)
                return Ret(30001, "参数有误");
            zenlerixReleaseJob model = SqlHelper.GetModel<zenlerixReleaseJob>(Sel + " where j.cxljdzj_id=@id and j.cxljdzj_isfx=1 and" + Live, new { item.id });
            if (model == null)
                return Ret(30002, "未查到数据");
            // The share counter rises in the table and in the returned copy before the other jobs
            // are read. Those jobs come from the same company, leave out this id and are not
            // paged.
            SqlHelper.Execute("update jdzj_releasejob set cxljdzj_fxnum=cxljdzj_fxnum+1 where cxljdzj_id=@id", new { item.id });
            model.fxnum++;
            var others = SqlHelper.GetList<zenlerixReleaseJob>(Sel + " where j.cxljdzj_uid=@uid and j.cxljdzj_id<>@id and j.cxljdzj_isfx=1 and" + Live + " order by j.cxljdzj_refreshdate desc", new { model.uid, model.id });
            return Ret(10001, "ok", "data", model, "dataList", others);
        }

        /// <summary>
        /// 视频广场：带视频的职位，加密参数 {page,pagesize}
        /// </summary>
        public ReleaseJobResult GetVideoGlJobListByPage(ParaEncrypt item)
        {
            ParaReleaseJob para = Para(item);
            if (para == null)
                return new ReleaseJobResult() { status = 30001, msg = "参数有误" };
            // The video<>'' condition keeps only jobs that have a stored video value.
            return Query("j.cxljdzj_video<>'' and" + Live, Args(), para.page, para.pagesize);
        }

        /// <summary>
        /// 按 id 串取职位
        /// </summary>
        public ReleaseJobResult GetJobByIDs(ParaReleaseJob item)
        {
            var args = Args();
            // A null request, or an id string with no positive integers, gives status 30001.
            string ids = item == null ? null : InIds(item.ids, args);
            if (ids == null)
                return new ReleaseJobResult() { status = 30001, msg = "参数有误" };
            // A fixed page 1 of 100 caps the result at 100 jobs. Live is not applied, so offline
            // or unapproved jobs are returned too.
            return Query("j.cxljdzj_id in (" + ids + ")", args, 1, 100);
        }

        /// <summary>
        /// 上下线企业自己的职位，返回影响行数
        /// </summary>
        public int UpdateJobState(int uid, string relids, int state)
        {
            // Any positive state is stored as 1 and anything else as 0. Because of the uid
            // condition, ids belonging to other companies are left alone and are not counted.
            var args = Args("uid", uid, "state", state > 0 ? 1 : 0);
            string ids = InIds(relids, args);
            if (ids == null)
                return 0;
            return SqlHelper.Execute("update jdzj_releasejob set cxljdzj_state=@state,cxljdzj_updatetime=now() where cxljdzj_uid=@uid and cxljdzj_id in (" + ids + ")", args);
        }

        /// <summary>
        /// 删除职位冻结提示（冻结时间不晚于 ctime 的提示）
        /// </summary>
        public string DelJobTips(int uid, int id, DateTime ctime)
        {
            // Only a frozen job of this company is cleared, and only when its freeze date is null
            // or not later than ctime. The text reply depends on whether any row changed.
            int n = SqlHelper.Execute("update jdzj_releasejob set cxljdzj_dongjie=0 where cxljdzj_id=@id and cxljdzj_uid=@uid and cxljdzj_dongjie=1 and (cxljdzj_dongjiedate is null or cxljdzj_dongjiedate<=@ctime)", new { id, uid, ctime });
            return n > 0 ? "删除成功" : "没有可删除的提示";
        }

        /// <summary>
        /// 删除企业自己的职位（及其自动推送记录），返回 JSON 串 {status,msg}
        /// </summary>
        public string DelJob(int uid, int id)
        {
            // Linked jdzj_releasejobtemp rows are removed only after the job delete has touched a
            // row. The reply is the Ret dictionary turned into JSON text by LitJson.
            if (SqlHelper.Execute("delete from jdzj_releasejob where cxljdzj_id=@id and cxljdzj_uid=@uid", new { id, uid }) <= 0)
                return JsonMapper.ToJson(Ret(30002, "职位不存在"));
            SqlHelper.Execute("delete from jdzj_releasejobtemp where cxljdzj_jobid=@id", new { id });
            return JsonMapper.ToJson(Ret(10001, "删除成功"));
        }

        /// <summary>
        /// 企业自己的职位详情（含置顶/推荐状态）
        /// </summary>
        public ReleaseJobResult GetTopJobInfo(int uid, int id)
        {
            // Returns null when the job does not exist or belongs to another company;
            // GetReleaseJobInfo turns that into status 30002.
            zenlerixReleaseJob model = SqlHelper.GetModel<zenlerixReleaseJob>(Sel + " where j.cxljdzj_id=@id and j.cxljdzj_uid=@uid", new { id, uid });
            if (model == null)
                return null;
            return new ReleaseJobResult() { status = 10001, msg = "ok", count = 1, data = model };
        }

        /// <summary>
        /// 企业职位统计：上线/下线数、浏览数、近 days 天（0 为全部）收到的投递和面试数
        /// </summary>
        private static zenlerixReleaseJobTongji Tongji(int uid, int days)
        {
            // One anonymous object feeds all five queries. The since fragment is used only for the
            // apply and interview counts: days 7 keeps rows added in the last 7 days, and 0 or
            // less keeps all. The online and offline counts look at state only, and hits adds up
            // the views of every job.
            var args = new { uid, days };
            const string since = " and (@days<=0 or x.cxljdzj_addtime>=date_sub(now(),interval @days day))";
            return new zenlerixReleaseJobTongji()
            {
                uid = uid,
                days = days,
                onlinecount = SqlHelper.ScalarInt("select count(*) from jdzj_releasejob where cxljdzj_uid=@uid and cxljdzj_state=1", args),
                offlinecount = SqlHelper.ScalarInt("select count(*) from jdzj_releasejob where cxljdzj_uid=@uid and cxljdzj_state=0", args),
                hits = SqlHelper.ScalarInt("select ifnull(sum(cxljdzj_hits),0) from jdzj_releasejob where cxljdzj_uid=@uid", args),
                applycount = SqlHelper.ScalarInt("select count(*) from jdzj_jobapply x join jdzj_releasejob j on j.cxljdzj_id=x.cxljdzj_jobid where j.cxljdzj_uid=@uid" + since, args),
                interviewcount = SqlHelper.ScalarInt("select count(*) from jdzj_jobinterview x join jdzj_releasejob j on j.cxljdzj_id=x.cxljdzj_jobid where j.cxljdzj_uid=@uid" + since, args)
            };
        }

        /// <summary>
        /// 企业首页职位统计（登录企业），item.days 为统计天数
        /// </summary>
        public object GetIndexTongji(zenlerixReleaseJobTongji item)
        {
            // A null request counts over all time.
            return Ret(10001, "ok", "data", Tongji(LsfUserVipBll.LoginUid(), item == null ? 0 : item.days));
        }

        /// <summary>
        /// 企业首页职位统计（加密参数 {days}），另含每个职位的浏览、投递、面试数
        /// </summary>
        public object GetIndexTongjiV2(ParaEncrypt item)
        {
            zenlerixReleaseJobTongji para = item == null ? null : AESOperator.DecryptJson<zenlerixReleaseJobTongji>(item.data);
            if (para == null)
                return Ret(30001, "参数有误");
            int uid = LsfUserVipBll.LoginUid();
            // The per-job apply and interview counts come from subqueries with no day limit, while
            // the summary in data follows para.days.
            var list = Rows("select j.cxljdzj_id as id,j.cxljdzj_jobname as jobname,j.cxljdzj_state as state,j.cxljdzj_hits as hits,"
                + "(select count(*) from jdzj_jobapply a where a.cxljdzj_jobid=j.cxljdzj_id) as applycount,"
                + "(select count(*) from jdzj_jobinterview i where i.cxljdzj_jobid=j.cxljdzj_id) as interviewcount "
                + "from jdzj_releasejob j where j.cxljdzj_uid=@uid order by j.cxljdzj_refreshdate desc", new { uid });
            return Ret(10001, "ok", "data", Tongji(uid, para.days), "dataList", list);
        }

        /// <summary>
        /// 企业和面试统计：职位数及每个职位的面试通知数（item.uid 为企业）
        /// </summary>
        public object GetJobTjList(ParaReleaseJob item)
        {
            if (item == null || item.uid <= 0)
                return Ret(30001, "参数有误");
            // The left join keeps jobs that have no interviews, and count(i.cxljdzj_id) is 0 for
            // them. sum(state=1) adds 1 for each accepted interview, ifnull makes the empty case
            // 0, and cast returns a whole number.
            var list = Rows("select j.cxljdzj_id as id,j.cxljdzj_jobname as jobname,count(i.cxljdzj_id) as interviewcount,cast(ifnull(sum(i.cxljdzj_state=1),0) as signed) as acceptcount "
                + "from jdzj_releasejob j left join jdzj_jobinterview i on i.cxljdzj_jobid=j.cxljdzj_id where j.cxljdzj_uid=@uid group by j.cxljdzj_id,j.cxljdzj_jobname order by j.cxljdzj_id desc", new { item.uid });
            if (list.Count <= 0)
                return Ret(30002, "未查到数据");
            // The interview total is summed from the rows, and jobcount is the number of rows, one
            // per job.
            int interviews = 0;
            foreach (var row in list)
                interviews += Convert.ToInt32(row["interviewcount"]);
            return Ret(10001, "ok", "jobcount", list.Count, "interviewcount", interviews, "dataList", list);
        }

        private static Dictionary<string, object> JobsOf(zenlerixReleaseJob item, string where)
        {
            if (item == null || item.uid <= 0)
                return Ret(30001, "参数有误");
            // Page 1 of 500 returns at most 500 jobs, and a type of 0 or less lists all types. The
            // where argument must start with " and" or be empty.
            ReleaseJobResult r = Query("j.cxljdzj_uid=@uid and (@type<=0 or j.cxljdzj_type=@type)" + where, Args("uid", item.uid, "type", item.type), 1, 500);
            return Of(r);
        }

        /// <summary>
        /// 企业已发布的全部职位（item.type 为 0 时不分类型）
        /// </summary>
        public Dictionary<string, object> GetAllJob(zenlerixReleaseJob item)
        {
            return JobsOf(item, "");
        }

        /// <summary>
        /// 企业上线中的职位
        /// </summary>
        public Dictionary<string, object> GetOnlineJob(zenlerixReleaseJob item)
        {
            return JobsOf(item, " and" + Live);
        }

        /// <summary>
        /// 可投递的上线职位（冻结的职位不收投递）
        /// </summary>
        public Dictionary<string, object> GetOnlineJobByToudi(zenlerixReleaseJob item)
        {
            return JobsOf(item, " and j.cxljdzj_dongjie=0 and" + Live);
        }

        /// <summary>
        /// 发面试通知时可选的职位（上线中，不论审核）
        /// </summary>
        public Dictionary<string, object> GetOnlineJobByInterview(zenlerixReleaseJob item)
        {
            // Only state is checked, so jobs still awaiting approval or already past their end
            // date can be chosen.
            return JobsOf(item, " and j.cxljdzj_state=1");
        }

        /// <summary>
        /// 面试通知用的职位信息（登录企业自己的职位）
        /// </summary>
        public Dictionary<string, object> GetSelectByInterview(zenlerixReleaseJob item)
        {
            if (item == null || item.id <= 0)
                return Ret(30001, "参数有误");
            // The uid comes from the login, so another company's job id finds nothing. Only a few
            // contact fields are sent back.
            zenlerixReleaseJob model = SqlHelper.GetModel<zenlerixReleaseJob>(Sel + " where j.cxljdzj_id=@id and j.cxljdzj_uid=@uid", new { item.id, uid = LsfUserVipBll.LoginUid() });
            if (model == null)
                return Ret(30002, "未查到数据");
            return Ret(10001, "ok", "data", new { model.id, model.jobname, model.address, model.lxr, model.phone, model.companyname });
        }

        /// <summary>
        /// 检查职位名称：不能为空，也不能与本企业其他职位重名
        /// </summary>
        public Result CheckReleaseJobName(zenlerixReleaseJob2 item)
        {
            if (item == null || string.IsNullOrWhiteSpace(item.jobname))
                return new Result() { status = 30001, msg = "请填写职位名称" };
            // The id<>@id test leaves out the job itself, so an edit may keep its own name. The
            // company checked is the logged-in one, not item.uid.
            if (SqlHelper.ScalarInt("select count(*) from jdzj_releasejob where cxljdzj_uid=@uid and cxljdzj_jobname=@jobname and cxljdzj_id<>@id", new { uid = LsfUserVipBll.LoginUid(), jobname = item.jobname.Trim(), item.id }) > 0)
                return new Result() { status = 30002, msg = "职位名称已存在" };
            return new Result() { status = 10001, msg = "ok" };
        }

        /// <summary>
        /// 保存职位：checkName 查重名，useAddress 用已存的工作地址；返回 msg 为职位 id
        /// </summary>
        private Result Save(zenlerixReleaseJob2 item, bool edit, bool checkName, bool useAddress)
        {
            // Name and content must both contain text, and an edit also needs a positive id.
            if (item == null || string.IsNullOrWhiteSpace(item.jobname) || string.IsNullOrWhiteSpace(item.content) || (edit && item.id <= 0))
                return new Result() { status = 30001, msg = "参数有误" };
            // Replaces any uid from the request with the logged-in company before the name check
            // and the save.
            item.uid = LsfUserVipBll.LoginUid();
            item.jobname = item.jobname.Trim();
            if (checkName)
            {
                Result check = CheckReleaseJobName(item);
                if (check.status != 10001)
                    return check;
            }
            if (useAddress)
            {
                // The address must belong to the same company. Its province, city, county, address
                // and coordinates replace the values in the request.
                zenlerixCompanyAddress addr = SqlHelper.GetModel<zenlerixCompanyAddress>("select * from jdzj_companyaddress where cxljdzj_id=@addressid and cxljdzj_uid=@uid", new { item.addressid, item.uid });
                if (addr == null)
                    return new Result() { status = 30003, msg = "请选择工作地址" };
                item.province = addr.province;
                item.city = addr.city;
                item.county = addr.county;
                item.address = addr.address;
                item.lng = addr.lng;
                item.lat = addr.lat;
            }
            if (edit)
            {
                // The uid condition limits the update to the company's own job, so a foreign or
                // missing id reports 30002. On success msg carries the job id.
                if (SqlHelper.Execute("update jdzj_releasejob set " + Cols + " where cxljdzj_id=@id and cxljdzj_uid=@uid", item) <= 0)
                    return new Result() { status = 30002, msg = "修改失败" };
                return new Result() { status = 10001, msg = item.id.ToString() };
            }
            // The value Insert returns is taken as the new job id, and 0 or less counts as
            // failure.
            int id = SqlHelper.Insert("insert into jdzj_releasejob set cxljdzj_uid=@uid," + Cols, item);
            if (id <= 0)
                return new Result() { status = 30002, msg = "发布失败" };
            return new Result() { status = 10001, msg = id.ToString() };
        }

        /// <summary>
        /// 发布职位
        /// </summary>
        public Result AddReleaseJob(zenlerixReleaseJob2 item)
        {
            return Save(item, false, false, false);
        }

        /// <summary>
        /// 发布职位（职位名称不可重复）
        /// </summary>
        public Result AddReleaseJobV2(zenlerixReleaseJob2 item)
        {
            return Save(item, false, true, false);
        }

        /// <summary>
        /// 发布职位（职位名称不可重复，工作地址取自单位地址 addressid）
        /// </summary>
        public Result AddReleaseJobV3(zenlerixReleaseJob2 item)
        {
            return Save(item, false, true, true);
        }

        /// <summary>
        /// 修改职位
        /// </summary>
        public Result EditReleaseJob(zenlerixReleaseJob2 item)
        {
            return Save(item, true, false, false);
        }

        /// <summary>
        /// 修改职位（职位名称不可重复）
        /// </summary>
        public Result EditReleaseJobV2(zenlerixReleaseJob2 item)
        {
            return Save(item, true, true, false);
        }

        /// <summary>
        /// 修改职位（职位名称不可重复，工作地址取自单位地址 addressid）
        /// </summary>
        public Result EditReleaseJobV3(zenlerixReleaseJob2 item)
        {
            return Save(item, true, true, true);
        }

        /// <summary>
        /// 登录企业自己的职位详情（编辑用）
        /// </summary>
        public ReleaseJobResult GetReleaseJobInfo(zenlerixReleaseJob2 item)
        {
            if (item == null || item.id <= 0)
                return new ReleaseJobResult() { status = 30001, msg = "参数有误" };
            ReleaseJobResult r = GetTopJobInfo(LsfUserVipBll.LoginUid(), item.id);
            // A job that is not found or not owned maps to 30002.
            return r ?? new ReleaseJobResult() { status = 30002, msg = "未查到数据" };
        }

        /// <summary>
        /// 登录企业自己的职位详情，另含单位地址列表
        /// </summary>
        public Dictionary<string, object> GetReleaseJobInfoV2(zenlerixReleaseJob2 item)
        {
            ReleaseJobResult r = GetReleaseJobInfo(item);
            // GetReleaseJobInfo always returns an object, so its status can be read directly, and
            // any error status is passed on unchanged.
            if (r.status != 10001)
                return Ret(r.status, r.msg);
            // r.data.uid is the logged-in company, so only its addresses are listed, newest first.
            var address = SqlHelper.GetList<zenlerixCompanyAddress>("select * from jdzj_companyaddress where cxljdzj_uid=@uid order by cxljdzj_id desc", new { r.data.uid });
            return Ret(10001, "ok", "data", r.data, "addressList", address);
        }

        /// <summary>
        /// RPO 推荐职位：置顶、推荐和普通职位列表，加密参数 {keyword,page,pagesize}
        /// </summary>
        public object GetResumeTjJobListByPageOfRpo(ParaEncrypt item)
        {
            ParaReleaseJob para = Para(item);
            if (para == null)
                return Ret(30001, "参数有误");
            var args = Args("keyword", para.keyword ?? "");
            const string kw = " and (@keyword='' or j.cxljdzj_jobname like concat('%',@keyword,'%'))";
            // Returns three separate groups: up to 5 pinned jobs, up to 10 recommended jobs that
            // are not pinned, and a paged list of the rest. The same keyword filter and args serve
            // all three, and Query adds skip and size to args only after the first two lists have
            // run.
            var top = SqlHelper.GetList<zenlerixReleaseJob>(Sel + " where j.cxljdzj_istop=1 and" + Live + kw + " order by j.cxljdzj_refreshdate desc limit 5", args);
            var tj = SqlHelper.GetList<zenlerixReleaseJob>(Sel + " where j.cxljdzj_istuijian=1 and j.cxljdzj_istop=0 and" + Live + kw + " order by j.cxljdzj_refreshdate desc limit 10", args);
            ReleaseJobResult r = Query("j.cxljdzj_istop=0 and j.cxljdzj_istuijian=0 and" + Live + kw, args, para.page, para.pagesize);
            // Returns 30002 only when all three groups are empty; count covers the paged group
            // only.
            if (top.Count + tj.Count + r.count <= 0)
                return Ret(30002, "未查到数据");
            return Ret(10001, "ok", "topList", top, "tjList", tj, "count", r.count, "dataList", r.dataList);
        }

        /// <summary>
        /// 设置登录企业职位的置顶/推荐：加密参数 {id,istop,istuijian}
        /// </summary>
        public object SetReleaseJobRpo(ParaEncrypt item)
        {
            ParaReleaseJob para = Para(item);
            if (para == null || para.id <= 0)
                return Ret(30001, "参数有误");
            // Any positive flag is stored as 1 and anything else as 0. The uid condition leaves
            // another company's job unchanged, and that case gives 30002.
            int n = SqlHelper.Execute("update jdzj_releasejob set cxljdzj_istop=@istop,cxljdzj_istuijian=@istuijian where cxljdzj_id=@id and cxljdzj_uid=@uid",
                new { istop = para.istop > 0 ? 1 : 0, istuijian = para.istuijian > 0 ? 1 : 0, para.id, uid = LsfUserVipBll.LoginUid() });
            if (n <= 0)
                return Ret(30002, "设置失败");
            return Ret(10001, "设置成功");
        }

        /// <summary>
        /// 登录企业职位的置顶/推荐设置：加密参数 {id}
        /// </summary>
        public object GetReleaseJobRpoInfo(ParaEncrypt item)
        {
            ParaReleaseJob para = Para(item);
            if (para == null || para.id <= 0)
                return Ret(30001, "参数有误");
            // Rows returns the aliased columns as a dictionary, and rows[0] is taken as the single
            // match for id and uid.
            var rows = Rows("select cxljdzj_id as id,cxljdzj_jobname as jobname,cxljdzj_istop as istop,cxljdzj_istuijian as istuijian from jdzj_releasejob where cxljdzj_id=@id and cxljdzj_uid=@uid", new { para.id, uid = LsfUserVipBll.LoginUid() });
            if (rows.Count <= 0)
                return Ret(30002, "未查到数据");
            return Ret(10001, "ok", "data", rows[0]);
        }

        /// <summary>
        /// 一键刷新登录企业所有上线职位的刷新时间
        /// </summary>
        public object ReleaseJobRefreshOfOneClick()
        {
            // Only jobs with state 1 are touched, whether approved or not, and the number of
            // changed rows is sent back as count.
            int n = SqlHelper.Execute("update jdzj_releasejob set cxljdzj_refreshdate=now() where cxljdzj_uid=@uid and cxljdzj_state=1", new { uid = LsfUserVipBll.LoginUid() });
            if (n <= 0)
                return Ret(30002, "没有可刷新的职位");
            return Ret(10001, "刷新成功", "count", n);
        }

        /// <summary>
        /// 职位管理：登录企业上线中的职位，加密参数 {page,pagesize}
        /// </summary>
        public object GetMyOnlineJobListByPage(ParaEncrypt item)
        {
            ParaReleaseJob para = Para(item);
            if (para == null)
                return Ret(30001, "参数有误");
            // Only state=1 is required, so online jobs that are unapproved or expired show up here
            // too.
            return Of(Query("j.cxljdzj_uid=@uid and j.cxljdzj_state=1", Args("uid", LsfUserVipBll.LoginUid()), para.page, para.pagesize));
        }

        /// <summary>
        /// 职位管理：登录企业上线中的职位详情
        /// </summary>
        public object GetMyOnlineJobInfo(zenlerixReleaseJob item)
        {
            if (item == null || item.id <= 0)
                return Ret(30001, "参数有误");
            zenlerixReleaseJob model = SqlHelper.GetModel<zenlerixReleaseJob>(Sel + " where j.cxljdzj_id=@id and j.cxljdzj_uid=@uid and j.cxljdzj_state=1", new { item.id, uid = LsfUserVipBll.LoginUid() });
            if (model == null)
                return Ret(30002, "未查到数据");
            return Ret(10001, "ok", "data", model);
        }

        /// <summary>
        /// 登录企业的置顶职位
        /// </summary>
        public ReleaseJobResult GetJobTopList(ParaReleaseJob item)
        {
            item = item ?? new ParaReleaseJob();
            // Lists the logged-in company's pinned jobs whatever their state or approval.
            return Query("j.cxljdzj_uid=@uid and j.cxljdzj_istop=1", Args("uid", LsfUserVipBll.LoginUid()), item.page, item.pagesize);
        }

        /// <summary>
        /// 分享页面：企业信息及其在招职位（obj.uid 为企业）
        /// </summary>
        public object GetFenxiangJob(ParaReleaseJob obj)
        {
            if (obj == null || obj.uid <= 0)
                return Ret(30001, "参数有误");
            // The company must exist before its live jobs are paged, and count and dataList come
            // from the same Query result.
            zenlerixCompany company = SqlHelper.GetModel<zenlerixCompany>("select * from jdzj_company where cxljdzj_uid=@uid", new { obj.uid });
            if (company == null)
                return Ret(30002, "未查到数据");
            ReleaseJobResult r = Query("j.cxljdzj_uid=@uid and" + Live, Args("uid", obj.uid), obj.page, obj.pagesize);
            return Ret(10001, "ok", "data", company, "count", r.count, "dataList", r.dataList);
        }
    }
}
