/*
 * Reads and writes one company row per user in jdzj_company for the video recruitment app, and
 * serves three id/name lookup lists. Public methods check their input and return a status code:
 * 10001 ok, 30001 bad parameters, 30002 nothing found, 30003 already exists. Reads go through
 * Find, writes through Save, and lists through Dict. Adding makes sure a row exists for the uid
 * before Save runs, since Save's flag update matches on uid. The encrypted variants decrypt a JSON
 * payload into ybhCompany and call the plain methods.
 */
using System.Collections.Generic;
using JALLARAModel;
using JDZJDAL;
using ZenlerixComm;

namespace JDZJBLL
{
    /// <summary>
    /// 视频招聘 APP 企业信息：查询、添加、修改，行业、性质、规模字典，便宜聘与校园聘
    /// </summary>
    public class YbhCompanyBll
    {
        /// <summary>
        /// Field names handed to ZenlerixCompanyBll.Save, split into text and integer groups; add
        /// and edit both go through Save, so a field listed here is written on both paths.
        /// </summary>
        private static readonly string[] Texts = { "name", "lxr", "phone", "address", "intro", "logo" };
        private static readonly string[] Ints = { "tradeid", "porpertyid", "sizeid", "areaid" };

        private static ybhCompany Find(ParaCompany item)
        {
            // Gives up without querying when there is no positive key, so callers get null rather
            // than an unfiltered row.
            if (item == null || (item.uid <= 0 && item.id <= 0))
            {
                return null;
            }
            // uid takes priority when both keys are set: uid=5, id=9 matches cxljdzj_uid=5 only,
            // and limit 1 keeps a single row.
            return SqlHelper.GetModel<ybhCompany>("select * from jdzj_company where " + (item.uid > 0 ? "cxljdzj_uid=@uid" : "cxljdzj_id=@id") + " limit 1", new { item.uid, item.id });
        }

        private static Result Save(ybhCompany item)
        {
            // Only this count decides the returned status; the flag update below does not affect
            // it.
            var n = ZenlerixCompanyBll.Save("cxljdzj_uid=@uid", item, Texts, Ints);
            // The isbianyi flag is written in its own statement, keyed by uid, and runs even when
            // the shared save changed nothing.
            SqlHelper.Execute("update jdzj_company set cxljdzj_isbianyi=@isbianyi where cxljdzj_uid=@uid", new { item.uid, item.isbianyi });
            return n > 0 ? new Result { status = 10001, msg = "ok" } : new Result { status = 30002, msg = "未查到数据" };
        }

        private static YbhCompanyDictResult Dict(string table)
        {
            // The table name goes into the SQL text rather than a parameter; the three dictionary
            // getters below pass fixed names.
            var list = SqlHelper.GetList<ybhCompanyDict>("select cxljdzj_id, cxljdzj_name from " + table + " order by cxljdzj_id");
            return list.Count == 0 ? new YbhCompanyDictResult { status = 30002, msg = "返回数据为空" } : new YbhCompanyDictResult { status = 10001, msg = "ok", dataList = list };
        }

        /// <summary>
        /// 企业信息（按 uid 或 id）
        /// </summary>
        public YbhCompanyResult GetCompanyInfo(ParaCompany item)
        {
            // Repeats Find's guard so that bad input gives 30001, instead of the 30002 that a null
            // from Find would produce.
            if (item == null || (item.uid <= 0 && item.id <= 0))
            {
                return new YbhCompanyResult { status = 30001, msg = "参数有误" };
            }
            var m = Find(item);
            return m == null ? new YbhCompanyResult { status = 30002, msg = "未查到数据" } : new YbhCompanyResult { status = 10001, msg = "ok", data = m };
        }

        /// <summary>
        /// 修改企业信息
        /// </summary>
        public Result EditCompanyInfo(ybhCompany item)
        {
            // Editing requires a uid and a non-empty name; other fields are passed on as they are.
            if (item == null || item.uid <= 0 || string.IsNullOrEmpty(item.name))
            {
                return new Result { status = 30001, msg = "参数有误" };
            }
            return Save(item);
        }

        /// <summary>
        /// 修改企业信息（加密参数）
        /// </summary>
        public Result EditCompanyInfoE(ParaEncrypt item)
        {
            // A null wrapper becomes a null company, which EditCompanyInfo rejects with 30001.
            return EditCompanyInfo(item == null ? null : AESOperator.DecryptJson<ybhCompany>(item.data));
        }

        /// <summary>
        /// 添加企业信息：未开通时开通；已填写企业名称的不能重复添加
        /// </summary>
        public Result AddCompanyInfo(ybhCompany item)
        {
            if (item == null || item.uid <= 0 || string.IsNullOrEmpty(item.name))
            {
                return new Result { status = 30001, msg = "参数有误" };
            }
            // The lookup uses uid alone, because the new record is keyed by the user.
            var m = Find(new ParaCompany { uid = item.uid });
            // A row with a blank name counts as not yet filled in and is completed below; only a
            // row that already has a name blocks the add.
            if (m != null && !string.IsNullOrEmpty(m.name))
            {
                return new Result { status = 30003, msg = "企业信息已存在" };
            }
            if (m == null)
            {
                // A bare row holding only the uid is created first, so that Save and the uid-keyed
                // flag update have a row to change.
                SqlHelper.Insert("insert into jdzj_company (cxljdzj_uid) values (@uid)", new { item.uid });
            }
            return Save(item);
        }

        /// <summary>
        /// 添加企业信息（加密参数）
        /// </summary>
        public Result AddCompanyInfoE(ParaEncrypt item)
        {
            // A null wrapper passes null on, which yields 30001.
            return AddCompanyInfo(item == null ? null : AESOperator.DecryptJson<ybhCompany>(item.data));
        }

        /// <summary>
        /// 行业
        /// </summary>
        public YbhCompanyDictResult GetCompanyTrade()
        {
            return Dict("jdzj_trade");
        }

        /// <summary>
        /// 公司性质
        /// </summary>
        public YbhCompanyDictResult GetCompanyProperty()
        {
            return Dict("jdzj_companyporperty");
        }

        /// <summary>
        /// 公司规模
        /// </summary>
        public YbhCompanyDictResult GetCompanySize()
        {
            return Dict("jdzj_comsize");
        }

        /// <summary>
        /// 是否选择为便宜聘（msg：1 是、0 否）
        /// </summary>
        public Result CheckCompanyIdentified(ParaCompany item)
        {
            // No guard here: Find returns null for bad input, so that case also gives 30002. On
            // success msg holds the flag as text, for example "1".
            var m = Find(item);
            return m == null ? new Result { status = 30002, msg = "未查到数据" } : new Result { status = 10001, msg = m.isbianyi.ToString() };
        }

        /// <summary>
        /// 校园聘推荐企业条数（msg）
        /// </summary>
        public Result GetXspCompanyDataCount(ParaCompany item)
        {
            // Counts across the whole table wherever cxljdzj_isxsp is 1; the total is returned as
            // text in msg.
            return new Result { status = 10001, msg = SqlHelper.ScalarInt("select count(*) from jdzj_company where cxljdzj_isxsp=1").ToString() };
        }
    }
}
