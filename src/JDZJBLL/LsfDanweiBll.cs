/*
 * Manages the jdzj_danwei row of the logged-in user, who is identified by LsfUserVipBll.LoginUid
 * rather than by request fields. Para decrypts encrypted requests into an lsfDanwei. Reads share
 * the Sel prefix, which also fetches the type name from jdzj_danweitype. Every reply comes from
 * LsfUserBasicInfoBll.Ret as a status/msg dictionary, with an optional data or dataList entry.
 * Saving tries an update first and inserts only when no row was changed.
 */
using JDZJDAL;
using JDZJModel;
using LsfComm;

namespace JDZJBLL
{
    /// <summary>
    /// 事业单位用户的单位信息：按名称查找、读取、添加或编辑、完善检查、单位类型
    /// </summary>
    public class LsfDanweiBll
    {
        /// <summary>
        /// Sel ends with a space so callers can append a where clause directly. The left join keeps
        /// units whose typeId has no matching type, returning a null typeName for them.
        /// </summary>
        private const string Sel = "select d.*,t.cxljdzj_name as cxljdzj_typeName from jdzj_danwei d left join jdzj_danweitype t on t.cxljdzj_id=d.cxljdzj_typeId ";

        private static lsfDanwei Para(ParaEncrypt obj)
        {
            // A null wrapper or empty data returns null without calling DecryptJson.
            return obj == null || string.IsNullOrEmpty(obj.data) ? null : AESOperator.DecryptJson<lsfDanwei>(obj.data);
        }

        /// <summary>
        /// 按名称模糊查找单位（data 解密后含 name）
        /// </summary>
        public object GetListLikeName(ParaEncrypt obj)
        {
            var item = Para(obj);
            if (item == null || string.IsNullOrWhiteSpace(item.name))
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // The wildcards are added in C#, so a name of "abc" is bound as "%abc%". At most 20
            // matches are returned, in id order.
            var list = SqlHelper.GetList<lsfDanwei>(Sel + "where d.cxljdzj_name like @name order by d.cxljdzj_id limit 20", new { name = "%" + item.name.Trim() + "%" });
            return list.Count <= 0 ? LsfUserBasicInfoBll.Ret(30002, "未查到数据") : LsfUserBasicInfoBll.Ret(10001, "ok", "dataList", list);
        }

        /// <summary>
        /// 当前登录用户的单位信息
        /// </summary>
        public object GetDanweiInfo(ParaEncrypt obj)
        {
            // The user comes from LoginUid, and limit 1 returns a single row even if several rows
            // share that uid.
            var m = SqlHelper.GetModel<lsfDanwei>(Sel + "where d.cxljdzj_uid=@uid limit 1", new { uid = LsfUserVipBll.LoginUid() });
            return m == null ? LsfUserBasicInfoBll.Ret(30002, "未查到数据") : LsfUserBasicInfoBll.Ret(10001, "ok", "data", m);
        }

        /// <summary>
        /// 添加或编辑当前登录用户的单位信息（data 解密后为 lsfDanwei；name、typeId 必填）
        /// </summary>
        public object AddOrEditDanweiInfo(ParaEncrypt obj)
        {
            var item = Para(obj);
            if (item == null || string.IsNullOrWhiteSpace(item.name) || item.typeId <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // The name is trimmed and optional contact fields default to empty strings, so the
            // update and the insert bind identical values.
            var args = new { uid = LsfUserVipBll.LoginUid(), name = item.name.Trim(), item.typeId, lxr = item.lxr ?? "", phone = item.phone ?? "", address = item.address ?? "" };
            // A positive affected count means a row for this uid was updated; otherwise the insert
            // below creates one.
            if (SqlHelper.Execute("update jdzj_danwei set cxljdzj_name=@name,cxljdzj_typeId=@typeId,cxljdzj_lxr=@lxr,cxljdzj_phone=@phone,cxljdzj_address=@address where cxljdzj_uid=@uid", args) > 0)
            {
                return LsfUserBasicInfoBll.Ret(10001, "编辑成功");
            }
            SqlHelper.Insert("insert into jdzj_danwei (cxljdzj_uid,cxljdzj_name,cxljdzj_typeId,cxljdzj_lxr,cxljdzj_phone,cxljdzj_address) values (@uid,@name,@typeId,@lxr,@phone,@address)", args);
            return LsfUserBasicInfoBll.Ret(10001, "添加成功");
        }

        /// <summary>
        /// 当前登录用户是否已填写单位信息（名称与类型）
        /// </summary>
        public object IsHasFinishedDanwei(ParaEncrypt obj)
        {
            // A row counts as complete only if its name is non-empty and its typeId is positive. A
            // missing row counts as incomplete.
            var n = SqlHelper.ScalarInt("select count(*) from jdzj_danwei where cxljdzj_uid=@uid and cxljdzj_name<>'' and cxljdzj_typeId>0", new { uid = LsfUserVipBll.LoginUid() });
            return n > 0 ? LsfUserBasicInfoBll.Ret(10001, "单位信息已完善") : LsfUserBasicInfoBll.Ret(30002, "单位信息未完善");
        }

        /// <summary>
        /// 单位类型列表
        /// </summary>
        public object GetDanweiTypeList()
        {
            var list = SqlHelper.GetList<lsfDictItem>("select * from jdzj_danweitype order by cxljdzj_id");
            // An empty type table returns 30001 here, while the empty lookups elsewhere in this
            // class return 30002.
            return list.Count <= 0 ? LsfUserBasicInfoBll.Ret(30001, "未查到数据") : LsfUserBasicInfoBll.Ret(10001, "ok", "dataList", list);
        }
    }
}
