/*
 * Reads, checks, edits and searches the video-recruitment profile in jdzj_userbasicinfo, keyed by
 * uid. GetUserInfo and Search both use the Sel column list, so they return the same fields. The
 * encrypted edit variants decrypt obj.data with AESOperator into a profile and reuse EditUserInfo.
 * EditUserInfoEV2 then reads the profile back, so the caller receives the stored values.
 */
using System.Collections.Generic;
using JDZJDAL;
using JDZJModel;
using LsfComm;

namespace JDZJBLL
{
    /// <summary>
    /// 视频招聘用户资料：完善检查、读取、编辑（含加密）、按昵称搜索
    /// </summary>
    public class YbhUserBasicInfoBll
    {
        /// <summary>
        /// Ends with a space so a where clause can be appended directly.
        /// </summary>
        private const string Sel = "select cxljdzj_uid,cxljdzj_name2,cxljdzj_photo,cxljdzj_sex,cxljdzj_birthday,cxljdzj_provinceJZ,cxljdzj_cityJZ from jdzj_userbasicinfo ";

        /// <summary>
        /// 昵称、头像、生日、居住地是否已完善
        /// </summary>
        public Dictionary<string, object> isInfoFinished(ybhUserBasicInfo item)
        {
            if (item == null || item.uid <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // Complete means a row exists with a non-empty nickname, photo and birthday and a city
            // above 0; province and sex are not checked.
            var n = SqlHelper.ScalarInt("select count(*) from jdzj_userbasicinfo where cxljdzj_uid=@uid and cxljdzj_name2<>'' and cxljdzj_photo<>'' and cxljdzj_birthday<>'' and cxljdzj_cityJZ>0", new { item.uid });
            return n > 0 ? LsfUserBasicInfoBll.Ret(10001, "资料已完善") : LsfUserBasicInfoBll.Ret(30002, "资料未完善");
        }

        /// <summary>
        /// 用户资料
        /// </summary>
        public Dictionary<string, object> GetUserInfo(ybhUserBasicInfo item)
        {
            // A null item gives the same 30001 as a missing row, and the uid is not range-checked
            // here.
            var u = item == null ? null : SqlHelper.GetModel<ybhUserBasicInfo>(Sel + "where cxljdzj_uid=@uid limit 1", new { item.uid });
            return u == null ? LsfUserBasicInfoBll.Ret(30001, "未查到数据") : LsfUserBasicInfoBll.Ret(10001, "ok", "data", u);
        }

        /// <summary>
        /// 编辑用户资料
        /// </summary>
        public Dictionary<string, object> EditUserInfo(ybhUserBasicInfo item)
        {
            // A nickname is required. A null photo or birthday is stored as an empty string, and
            // every other column is overwritten with the passed values.
            if (item == null || item.uid <= 0 || string.IsNullOrEmpty(item.name2))
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            var n = SqlHelper.Execute("update jdzj_userbasicinfo set cxljdzj_name2=@name2,cxljdzj_photo=@photo,cxljdzj_sex=@sex,cxljdzj_birthday=@birthday,cxljdzj_provinceJZ=@provinceJZ,cxljdzj_cityJZ=@cityJZ where cxljdzj_uid=@uid",
                new { item.uid, item.name2, photo = item.photo ?? "", item.sex, birthday = item.birthday ?? "", item.provinceJZ, item.cityJZ });
            // The affected row count decides the result, so a uid with no profile row gives 30002;
            // no row is ever inserted.
            return n > 0 ? LsfUserBasicInfoBll.Ret(10001, "修改成功") : LsfUserBasicInfoBll.Ret(30002, "修改失败");
        }

        /// <summary>
        /// 编辑用户资料（data 解密后为 ybhUserBasicInfo）
        /// </summary>
        public Dictionary<string, object> EditUserInfoE(ParaEncrypt obj)
        {
            // A null obj or empty data passes null on, which EditUserInfo rejects with 30001.
            return EditUserInfo(obj == null || string.IsNullOrEmpty(obj.data) ? null : AESOperator.DecryptJson<ybhUserBasicInfo>(obj.data));
        }

        /// <summary>
        /// 编辑用户资料（加密），成功时 data 为修改后的资料
        /// </summary>
        public Dictionary<string, object> EditUserInfoEV2(ParaEncrypt obj)
        {
            var item = obj == null || string.IsNullOrEmpty(obj.data) ? null : AESOperator.DecryptJson<ybhUserBasicInfo>(obj.data);
            var r = EditUserInfo(item);
            // Only on status 10001 is the profile read back with the same uid; any other result is
            // returned as is. The cast expects Ret to have stored status as an int.
            return (int)r["status"] == 10001 ? GetUserInfo(item) : r;
        }

        /// <summary>
        /// 按昵称搜索用户（分页，默认每页 10 条）
        /// </summary>
        public Dictionary<string, object> Search(YbhParaUserBasicInfo item)
        {
            if (item == null || string.IsNullOrWhiteSpace(item.keyword))
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // Page 0 or 1 both start at row 0, and page 3 with size 10 skips 20 rows; pageSize has
            // no upper cap here.
            int size = item.pageSize <= 0 ? 10 : item.pageSize;
            var list = SqlHelper.GetList<ybhUserBasicInfo>(Sel + "where cxljdzj_name2 like @key order by cxljdzj_uid desc limit @skip,@size",
                new { key = "%" + item.keyword.Trim() + "%", skip = (item.page <= 1 ? 0 : item.page - 1) * size, size });
            return list.Count <= 0 ? LsfUserBasicInfoBll.Ret(30002, "未查到数据") : LsfUserBasicInfoBll.Ret(10001, "ok", "dataList", list);
        }
    }
}
