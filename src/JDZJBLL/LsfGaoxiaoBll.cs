/*
 * Serves jdzj_gaoxiao rows joined to their type name in jdzj_gaoxiaolx. It also lets the logged-in
 * user create or update the single row tied to their uid. Cols, Where and Order are concatenated
 * in a fixed order, and Args supplies the matching parameters, so a new filter must be added to
 * both. Para decrypts encrypted requests into lsfGaoxiao, and replies come from
 * LsfUserBasicInfoBll.Ret. Data adds the record to the reply, or gives 30002 when it is null. Mine
 * finds the current user's row through LoginUid and decides between insert and update.
 */
using System.Collections.Generic;
using JDZJDAL;
using JDZJModel;
using LsfComm;

namespace JDZJBLL
{
    /// <summary>
    /// 高校：资料、列表、高校用户维护本校资料与联系人
    /// </summary>
    public class LsfGaoxiaoBll
    {
        /// <summary>
        /// 高校列（g 高校，l 高校类型）
        /// </summary>
        private const string Cols = "select g.*, l.cxljdzj_name as cxljdzj_lxname from jdzj_gaoxiao g left join jdzj_gaoxiaolx l on l.cxljdzj_id=g.cxljdzj_lxid";

        /// <summary>
        /// Each optional filter is off at its neutral value: lxid 0, or an empty province or city.
        /// The name filter always applies, but Args wraps the keyword in %, so a missing keyword
        /// becomes "%%".
        /// </summary>
        private const string Where = " where g.cxljdzj_name like @kw and (@lxid=0 or g.cxljdzj_lxid=@lxid) and (@province='' or g.cxljdzj_province=@province) and (@city='' or g.cxljdzj_city=@city)";

        private const string Order = " order by g.cxljdzj_sort, g.cxljdzj_id";

        private static lsfGaoxiao Para(ParaEncrypt obj)
        {
            return obj == null ? null : AESOperator.DecryptJson<lsfGaoxiao>(obj.data);
        }

        /// <summary>
        /// The list queries and the count query all use this dictionary; the count query does not
        /// reference skip or size. For example, keyword "Tech" with page 2 and pagesize 20, if
        /// Paging keeps them, gives kw "%Tech%", skip 20 and size 20.
        /// </summary>
        private static Dictionary<string, object> Args(lsfGaoxiao item)
        {
            int p, size;
            YbhUserBll.Paging(item.page, item.pagesize, out p, out size);
            return new Dictionary<string, object> { { "kw", "%" + (item.keyword ?? "") + "%" }, { "lxid", item.lxid }, { "province", item.province ?? "" }, { "city", item.city ?? "" }, { "skip", (p - 1) * size }, { "size", size } };
        }

        /// <summary>
        /// A null record gives 30002; otherwise the reply is 10001 with the record under data.
        /// </summary>
        private static Dictionary<string, object> Data(lsfGaoxiao m)
        {
            if (m == null)
            {
                return LsfUserBasicInfoBll.Ret(30002, "未查到数据");
            }
            var d = LsfUserBasicInfoBll.Ret(10001, "ok");
            d["data"] = m;
            return d;
        }

        /// <summary>
        /// 当前登录用户（高校用户）的本校资料
        /// </summary>
        private static lsfGaoxiao Mine()
        {
            // limit 1 returns a single row even if several rows share the uid.
            return SqlHelper.GetModel<lsfGaoxiao>(Cols + " where g.cxljdzj_uid=@uid limit 1", new { uid = LsfUserVipBll.LoginUid() });
        }

        /// <summary>
        /// 高校资料，无结果时返回 null
        /// </summary>
        public lsfGaoxiao ByjGetGaoxiaoInfo(int id)
        {
            return SqlHelper.GetModel<lsfGaoxiao>(Cols + " where g.cxljdzj_id=@id", new { id });
        }

        /// <summary>
        /// 高校资料（id）
        /// </summary>
        public GaoxiaoResult GetGaoxiaoInfo(lsfGaoxiao item)
        {
            if (item == null || item.id <= 0)
            {
                return new GaoxiaoResult { status = 30001, msg = "参数有误" };
            }
            var m = ByjGetGaoxiaoInfo(item.id);
            return m == null ? new GaoxiaoResult { status = 30002, msg = "未查到数据" } : new GaoxiaoResult { status = 10001, msg = "ok", data = m };
        }

        /// <summary>
        /// 高校资料 v2（加密参数 id）
        /// </summary>
        public Dictionary<string, object> GetGaoxiaoInfo(ParaEncrypt obj)
        {
            var m = Para(obj);
            // The decrypted id is checked before querying, and a missing record becomes 30002
            // through Data.
            return m == null || m.id <= 0 ? LsfUserBasicInfoBll.Ret(30001, "参数有误") : Data(ByjGetGaoxiaoInfo(m.id));
        }

        /// <summary>
        /// 全部符合条件的高校（keyword、lxid、province、city）
        /// </summary>
        public List<lsfGaoxiao> GetList(lsfGaoxiao item)
        {
            // A null filter is replaced by an empty lsfGaoxiao, which leaves every filter off
            // except the "%%" name match.
            return SqlHelper.GetList<lsfGaoxiao>(Cols + Where + Order, Args(item ?? new lsfGaoxiao()));
        }

        /// <summary>
        /// 高校分页（条件同 GetList，另有 page、pagesize）
        /// </summary>
        public List<lsfGaoxiao> ByjGetGaoxiaoListByPage(lsfGaoxiao item)
        {
            return SqlHelper.GetList<lsfGaoxiao>(Cols + Where + Order + " limit @skip,@size", Args(item ?? new lsfGaoxiao()));
        }

        /// <summary>
        /// 高校分页，带总数
        /// </summary>
        public Dictionary<string, object> GetGaoxiaoList(lsfGaoxiao obj)
        {
            // Replacing null here lets the count query below build its parameters from the same
            // object.
            obj = obj ?? new lsfGaoxiao();
            var list = ByjGetGaoxiaoListByPage(obj);
            if (list.Count == 0)
            {
                return LsfUserBasicInfoBll.Ret(30002, "返回数据为空");
            }
            var d = LsfUserBasicInfoBll.Ret(10001, "ok");
            // The count query drops the type join and the limit, so it counts every matching row
            // rather than this page. Where only references g columns, which the alias g provides.
            d["count"] = SqlHelper.ScalarInt("select count(*) from jdzj_gaoxiao g" + Where, Args(obj));
            d["dataList"] = list;
            return d;
        }

        /// <summary>
        /// 高校用户新增或修改本校资料（加密参数：name、lxid、logo、province、city、address、intro、lxr、phone、email）
        /// </summary>
        public Dictionary<string, object> AddOrEditGaoxiao(ParaEncrypt obj)
        {
            var m = Para(obj);
            if (m == null || string.IsNullOrWhiteSpace(m.name))
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // Optional fields become empty strings; name is bound as given, without trimming.
            var args = new
            {
                uid = LsfUserVipBll.LoginUid(), m.name, m.lxid, logo = m.logo ?? "", province = m.province ?? "", city = m.city ?? "", address = m.address ?? "", intro = m.intro ?? "",
                lxr = m.lxr ?? "", phone = m.phone ?? "", email = m.email ?? ""
            };
            // The user's existing row decides between insert and update, so this method keeps one
            // row per uid.
            var mine = Mine();
            if (mine == null)
            {
                int id = SqlHelper.Insert("insert into jdzj_gaoxiao (cxljdzj_uid,cxljdzj_name,cxljdzj_lxid,cxljdzj_logo,cxljdzj_province,cxljdzj_city,cxljdzj_address,cxljdzj_intro,cxljdzj_lxr,cxljdzj_phone,cxljdzj_email)"
                    + " values (@uid,@name,@lxid,@logo,@province,@city,@address,@intro,@lxr,@phone,@email)", args);
                // On success, msg carries the new or existing row id as text instead of "ok".
                return LsfUserBasicInfoBll.Ret(10001, id.ToString());
            }
            // The update sets every column, so any field left empty in the request overwrites the
            // stored value with an empty string.
            SqlHelper.Execute("update jdzj_gaoxiao set cxljdzj_name=@name,cxljdzj_lxid=@lxid,cxljdzj_logo=@logo,cxljdzj_province=@province,cxljdzj_city=@city,cxljdzj_address=@address,cxljdzj_intro=@intro,"
                + "cxljdzj_lxr=@lxr,cxljdzj_phone=@phone,cxljdzj_email=@email where cxljdzj_uid=@uid", args);
            return LsfUserBasicInfoBll.Ret(10001, mine.id.ToString());
        }

        /// <summary>
        /// 高校用户是否已填好本校资料（名称、所在地、联系人、电话）
        /// </summary>
        public Dictionary<string, object> IsHasFinishedGaoxiao(ParaEncrypt obj)
        {
            var m = Mine();
            // A record counts as complete when it exists and province, city, lxr and phone are all
            // non-empty. The full record is then returned under data.
            if (m == null || string.IsNullOrEmpty(m.province) || string.IsNullOrEmpty(m.city) || string.IsNullOrEmpty(m.lxr) || string.IsNullOrEmpty(m.phone))
            {
                return LsfUserBasicInfoBll.Ret(30002, "未完善高校信息");
            }
            return Data(m);
        }

        /// <summary>
        /// 高校联系人（加密参数 id）
        /// </summary>
        public Dictionary<string, object> GetGaoxiaoContactInfo(ParaEncrypt obj)
        {
            var m = Para(obj);
            if (m == null || m.id <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // Only id, name and the three contact columns are selected, so the other fields of the
            // returned model stay at their defaults.
            return Data(SqlHelper.GetModel<lsfGaoxiao>("select cxljdzj_id, cxljdzj_name, cxljdzj_lxr, cxljdzj_phone, cxljdzj_email from jdzj_gaoxiao where cxljdzj_id=@id", new { m.id }));
        }

        /// <summary>
        /// 高校用户修改本校联系人（加密参数：lxr、phone、email）
        /// </summary>
        public Dictionary<string, object> EditGaoxiaoContactInfo(ParaEncrypt obj)
        {
            var m = Para(obj);
            if (m == null || string.IsNullOrWhiteSpace(m.lxr))
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // The @uid>0 condition skips the update when LoginUid returns 0 or less. In that case,
            // or when the user has no row, n is 0 and the reply is 30002.
            int n = SqlHelper.Execute("update jdzj_gaoxiao set cxljdzj_lxr=@lxr,cxljdzj_phone=@phone,cxljdzj_email=@email where cxljdzj_uid=@uid and @uid>0",
                new { m.lxr, phone = m.phone ?? "", email = m.email ?? "", uid = LsfUserVipBll.LoginUid() });
            return n > 0 ? LsfUserBasicInfoBll.Ret(10001, "ok") : LsfUserBasicInfoBll.Ret(30002, "未查到数据");
        }
    }
}
