/*
 * Runs keyword searches over jobs, companies, units, news, study articles, job fairs, Q&A and
 * videos, each kind described by one entry of the Kinds table. An entry holds three parts: seven
 * column expressions separated by pipes, a from-and-where clause that uses the @kw parameter, and
 * an order-by clause. Count puts count(*) in front of that clause. Rows fills the Cols template,
 * so every kind yields rows of the same shape tagged with its kind name. The per-kind public
 * methods page through one kind via Search, while MultipleSearch2 walks every kind and merges the
 * first few rows of each.
 */
using System.Collections.Generic;
using JDZJDAL;
using JDZJModel;

namespace JDZJBLL
{
    /// <summary>
    /// 全站搜索：职位、企业、单位、资讯、问答、学堂文章、视频、招聘会，各从其表中按关键词查找
    /// </summary>
    public class YbhSearchBll
    {
        /// <summary>
        /// Template with eight slots: {0} id, {1} the kind key inserted as a quoted literal, then
        /// title, name, picture, content, uid and add time, so rows from every table map onto the
        /// same lsfSearch columns.
        /// </summary>
        private const string Cols = "select {0} as cxljdzj_id,'{1}' as cxljdzj_kind,{2} as cxljdzj_title,{3} as cxljdzj_name,{4} as cxljdzj_pic,{5} as cxljdzj_content,{6} as cxljdzj_uid,{7} as cxljdzj_addtime";
        /// <summary>
        /// Column expressions shared by the three kinds read from jdzj_news; a missing author name
        /// becomes an empty string and content is cut to its first 100 characters.
        /// </summary>
        private const string NewsCols = "n.cxljdzj_id|n.cxljdzj_title|ifnull(u.cxljdzj_uname,'')|n.cxljdzj_pic|left(ifnull(n.cxljdzj_content,''),100)|n.cxljdzj_uid|n.cxljdzj_addtime";
        /// <summary>
        /// Ends with a dangling "and", so each news-based kind must append its own filter on
        /// cxljdzj_lx; only rows with state 1 whose title or content matches are kept.
        /// </summary>
        private const string NewsFrom = " from jdzj_news n left join jdzj_user u on u.cxljdzj_id=n.cxljdzj_uid where n.cxljdzj_state=1 and (n.cxljdzj_title like @kw or n.cxljdzj_content like @kw) and ";

        /// <summary>
        /// 各类搜索：类别 → 列（id|标题|名称|图片|内容|uid|时间）、来源与条件、排序
        /// </summary>
        private static readonly Dictionary<string, string[]> Kinds = new Dictionary<string, string[]>
        {
            { "job", new[] { "j.cxljdzj_id|j.cxljdzj_jobname|ifnull(c.cxljdzj_name,'')|j.cxljdzj_pic|j.cxljdzj_salary|j.cxljdzj_uid|j.cxljdzj_refreshdate",
                " from jdzj_releasejob j left join jdzj_company c on c.cxljdzj_uid=j.cxljdzj_uid where j.cxljdzj_state=1 and j.cxljdzj_shenhe=1 and j.cxljdzj_enddate>now() and (j.cxljdzj_jobname like @kw or c.cxljdzj_name like @kw)",
                "j.cxljdzj_refreshdate desc,j.cxljdzj_id desc" } },
            { "company", new[] { "c.cxljdzj_id|c.cxljdzj_name|c.cxljdzj_address|c.cxljdzj_logo|left(ifnull(c.cxljdzj_intro,''),100)|c.cxljdzj_uid|c.cxljdzj_addtime",
                " from jdzj_company c where c.cxljdzj_name like @kw", "c.cxljdzj_id desc" } },
            { "danwei", new[] { "d.cxljdzj_id|d.cxljdzj_name|ifnull(t.cxljdzj_name,'')|''|d.cxljdzj_address|d.cxljdzj_uid|null",
                " from jdzj_danwei d left join jdzj_danweitype t on t.cxljdzj_id=d.cxljdzj_typeId where d.cxljdzj_name like @kw", "d.cxljdzj_id desc" } },
            { "news", new[] { NewsCols, NewsFrom + "n.cxljdzj_lx not in (3,6,7,8)", "n.cxljdzj_id desc" } },
            { "study", new[] { NewsCols, NewsFrom + "n.cxljdzj_lx in (6,7)", "n.cxljdzj_id desc" } },
            { "jobfair", new[] { NewsCols, NewsFrom + "n.cxljdzj_lx in (3,8)", "n.cxljdzj_id desc" } },
            { "wenda", new[] { "w.cxljdzj_id|w.cxljdzj_title|ifnull(u.cxljdzj_uname,'')|''|left(ifnull(w.cxljdzj_content,''),100)|w.cxljdzj_uid|w.cxljdzj_addtime",
                " from jdzj_wenda w left join jdzj_user u on u.cxljdzj_id=w.cxljdzj_uid where w.cxljdzj_title like @kw or w.cxljdzj_content like @kw", "w.cxljdzj_id desc" } },
            { "video", new[] { "v.cxljdzj_id|v.cxljdzj_title|ifnull(u.cxljdzj_uname,'')|v.cxljdzj_pic|''|v.cxljdzj_uid|v.cxljdzj_addtime",
                " from jdzj_video v left join jdzj_user u on u.cxljdzj_id=v.cxljdzj_uid where v.cxljdzj_title like @kw", "v.cxljdzj_id desc" } },
        };

        /// <summary>
        /// Counts one kind's matches from the entry's from-and-where clause alone; kind must be a
        /// key of Kinds or the dictionary lookup throws.
        /// </summary>
        private static int Count(string kind, string kw)
        {
            return SqlHelper.ScalarInt("select count(*)" + Kinds[kind][1], new { kw });
        }

        /// <summary>
        /// Builds and runs one page of rows for a kind, binding kw, skip and size as parameters.
        /// </summary>
        private static List<lsfSearch> Rows(string kind, string kw, int skip, int size)
        {
            var k = Kinds[kind];
            // Index 0 must split into exactly seven expressions, filling slots {0} and {2} to {7}
            // of Cols, while the kind key goes into {1}; none of the expressions may contain a
            // pipe.
            var c = k[0].Split('|');
            // For "company" with skip 20 and size 10 the query ends with "order by c.cxljdzj_id
            // desc limit 20,10", the limit values coming from the parameters.
            var sql = string.Format(Cols, c[0], kind, c[1], c[2], c[3], c[4], c[5], c[6]) + k[1] + " order by " + k[2] + " limit @skip,@size";
            return SqlHelper.GetList<lsfSearch>(sql, new { kw, skip, size });
        }

        /// <summary>
        /// 按类别分页搜索
        /// </summary>
        private static SearchResult Search(string kind, ParaSearch item)
        {
            // A null item or blank keyword returns 30001 before any query runs.
            if (item == null || string.IsNullOrWhiteSpace(item.keyword))
                return new SearchResult { status = 30001, msg = "请输入搜索关键词" };
            // A page of zero or less becomes 1 and a pagesize of zero or less becomes 10; pagesize
            // has no upper cap here.
            int page = item.page <= 0 ? 1 : item.page;
            int pagesize = item.pagesize <= 0 ? 10 : item.pagesize;
            // The trimmed keyword is wrapped in % so every LIKE test in the clause matches it as a
            // substring.
            string kw = "%" + item.keyword.Trim() + "%";
            // Counting first lets an empty result return 30002 without running the row query;
            // count is the total over all pages.
            int count = Count(kind, kw);
            if (count <= 0)
                return new SearchResult { status = 30002, msg = "未查到数据" };
            // skip is (page - 1) * pagesize, e.g. page 3 with pagesize 10 skips 20 rows.
            return new SearchResult { status = 10001, msg = "ok", count = count, dataList = Rows(kind, kw, (page - 1) * pagesize, pagesize) };
        }

        /// <summary>
        /// 全站搜索：每类取前 pagesize 条（默认 3），count 为各类总数之和
        /// </summary>
        public SearchResult MultipleSearch2(ParaSearch item)
        {
            // Same keyword check as Search, with the same 30001 result.
            if (item == null || string.IsNullOrWhiteSpace(item.keyword))
                return new SearchResult { status = 30001, msg = "请输入搜索关键词" };
            string kw = "%" + item.keyword.Trim() + "%";
            // Default of 3 rows per kind; the same size applies to every kind.
            int size = item.pagesize <= 0 ? 3 : item.pagesize;
            var result = new SearchResult { status = 10001, msg = "ok", dataList = new List<lsfSearch>() };
            // Each kind costs a count query, plus a row query only when the count is positive.
            foreach (var kind in Kinds.Keys)
            {
                int n = Count(kind, kw);
                if (n <= 0)
                    continue;
                // count sums the totals across kinds, so it can exceed the rows returned: 40 jobs
                // and 5 videos with size 3 give count 45 and 6 rows.
                result.count += n;
                result.dataList.AddRange(Rows(kind, kw, 0, size));
            }
            // Only when every kind counted zero does the call return 30002 with no list.
            if (result.count <= 0)
                return new SearchResult { status = 30002, msg = "未查到数据" };
            return result;
        }

        /// <summary>
        /// 资讯搜索
        /// </summary>
        public SearchResult NewsSearch(ParaSearch item) { return Search("news", item); }

        /// <summary>
        /// 问答搜索
        /// </summary>
        public SearchResult WendaSearch(ParaSearch item) { return Search("wenda", item); }

        /// <summary>
        /// 学堂文章搜索（好文、找导师）
        /// </summary>
        public SearchResult StudySearch(ParaSearch item) { return Search("study", item); }

        /// <summary>
        /// 视频搜索
        /// </summary>
        public SearchResult VideoSearch(ParaSearch item) { return Search("video", item); }

        /// <summary>
        /// 职位搜索（在线、已审核、未过期）
        /// </summary>
        public SearchResult JobSearch(ParaSearch item) { return Search("job", item); }

        /// <summary>
        /// 企业搜索
        /// </summary>
        public SearchResult CompanySearch(ParaSearch item) { return Search("company", item); }

        /// <summary>
        /// 单位搜索
        /// </summary>
        public SearchResult DanweiSearch(ParaSearch item) { return Search("danwei", item); }

        /// <summary>
        /// 招聘会（双选会）搜索
        /// </summary>
        public SearchResult JobFairSearch(ParaSearch item) { return Search("jobfair", item); }
    }
}
