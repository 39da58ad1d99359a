/*
 * Stores and reports business-license rows in jdzj_businesslicense, keyed by uid and type. Find is
 * the one lookup every method uses; it returns the newest row (highest id) for the uid, optionally
 * narrowed to one type. The encrypted entry points decrypt ParaEncrypt.data with Para and then
 * reuse the plain methods, and Dict reshapes a BusinessLicenseResult into a dictionary. Saving
 * either inserts a row or rewrites the latest one, sets cxljdzj_status to 0 in both cases, and
 * then reads the row back through Find.
 */
using System.Collections.Generic;
using JDZJDAL;
using JDZJModel;
using LsfComm;

namespace JDZJBLL
{
    /// <summary>
    /// 营业执照认证：上传（新上传或修改后待审）与审核状态（0 待审、1 通过、2 未通过，-1 未上传）
    /// </summary>
    public class LsfBusinessLicenseBll
    {
        /// <summary>
        /// A type of 0 or below disables the type filter, so the newest row of any type is
        /// returned.
        /// </summary>
        private static lsfBusinessLicense Find(lsfBusinessLicense item)
        {
            return SqlHelper.GetModel<lsfBusinessLicense>("select * from jdzj_businesslicense where cxljdzj_uid=@uid and (@type<=0 or cxljdzj_type=@type) order by cxljdzj_id desc limit 1", new { item.uid, item.type });
        }

        /// <summary>
        /// A null wrapper gives null without decrypting. Callers treat a null model as bad input.
        /// </summary>
        private static lsfBusinessLicense Para(ParaEncrypt item)
        {
            return item == null ? null : AESOperator.DecryptJson<lsfBusinessLicense>(item.data);
        }

        /// <summary>
        /// The extra key is added only on status 10001, so error replies carry just status and msg.
        /// </summary>
        private static Dictionary<string, object> Dict(BusinessLicenseResult r, string key, object value)
        {
            var d = new Dictionary<string, object> { { "status", r.status }, { "msg", r.msg } };
            if (r.status == 10001)
            {
                d[key] = value;
            }
            return d;
        }

        /// <summary>
        /// 执照审核状态（data 只带状态与审核意见）
        /// </summary>
        public BusinessLicenseResult GetStatus(lsfBusinessLicense item)
        {
            var r = GetSelect(item);
            if (r.data != null)
            {
                // Copying into a fresh model keeps only id, uid, type, status and remark, dropping
                // pic, name and code from the reply.
                r.data = new lsfBusinessLicense { id = r.data.id, uid = r.data.uid, type = r.data.type, status = r.data.status, remark = r.data.remark };
            }
            return r;
        }

        /// <summary>
        /// 执照审核状态（加密参数 uid），licenseStatus 为 -1 表示未上传
        /// </summary>
        public object GetStatusV2(ParaEncrypt item)
        {
            var m = Para(item);
            if (m == null || m.uid <= 0)
            {
                return new Dictionary<string, object> { { "status", 30001 }, { "msg", "参数有误" } };
            }
            // Forcing type to 0 makes Find ignore type, so licenseStatus reflects the newest
            // license of any type. A value of -1 alongside status 10001 means no row exists.
            m.type = 0;
            var license = Find(m);
            return new Dictionary<string, object> { { "status", 10001 }, { "msg", "ok" }, { "licenseStatus", license == null ? -1 : license.status } };
        }

        /// <summary>
        /// 按执照类型的审核状态（加密参数 uid、type）
        /// </summary>
        public object GetStatusByType(ParaEncrypt item)
        {
            var m = Para(item);
            // Unlike GetStatusV2, this method requires a positive type and passes it to Find as a
            // filter.
            if (m == null || m.uid <= 0 || m.type <= 0)
            {
                return new Dictionary<string, object> { { "status", 30001 }, { "msg", "参数有误" } };
            }
            var license = Find(m);
            return new Dictionary<string, object> { { "status", 10001 }, { "msg", "ok" }, { "licenseStatus", license == null ? -1 : license.status } };
        }

        /// <summary>
        /// 执照信息
        /// </summary>
        public BusinessLicenseResult GetSelect(lsfBusinessLicense item)
        {
            if (item == null || item.uid <= 0)
            {
                return new BusinessLicenseResult { status = 30001, msg = "参数有误" };
            }
            var license = Find(item);
            return license == null ? new BusinessLicenseResult { status = 30002, msg = "未上传营业执照" } : new BusinessLicenseResult { status = 10001, msg = "ok", data = license };
        }

        /// <summary>
        /// 上传或修改执照，提交后回到待审
        /// </summary>
        public BusinessLicenseResult AddOrEditBusinessLicense(lsfBusinessLicense item)
        {
            if (item == null || item.uid <= 0 || string.IsNullOrEmpty(item.pic))
            {
                return new BusinessLicenseResult { status = 30001, msg = "参数有误" };
            }
            // A missing type defaults to 1, so both the lookup and any insert below use type 1.
            item.type = item.type <= 0 ? 1 : item.type;
            var license = Find(item);
            if (license == null)
            {
                // Null name and code are stored as empty strings, and a new row always starts with
                // status 0.
                item.id = SqlHelper.Insert("insert into jdzj_businesslicense (cxljdzj_uid,cxljdzj_type,cxljdzj_name,cxljdzj_code,cxljdzj_pic,cxljdzj_status) values (@uid,@type,ifnull(@name,''),ifnull(@code,''),@pic,0)", item);
            }
            else
            {
                item.id = license.id;
                // On update, a null name or code keeps the stored value, while pic is always
                // replaced. status, remark and addtime are reset, so an edited license returns to
                // status 0.
                SqlHelper.Execute("update jdzj_businesslicense set cxljdzj_name=ifnull(@name,cxljdzj_name),cxljdzj_code=ifnull(@code,cxljdzj_code),cxljdzj_pic=@pic,cxljdzj_status=0,cxljdzj_remark='',cxljdzj_addtime=now() where cxljdzj_id=@id", item);
            }
            // Find runs again after the write so that data holds the stored row, including the id
            // assigned by the insert.
            return new BusinessLicenseResult { status = 10001, msg = "提交成功", data = Find(item) };
        }

        /// <summary>
        /// 上传或修改执照（加密参数）
        /// </summary>
        public BusinessLicenseResult AddOrEditBusinessLicenseE(ParaEncrypt item)
        {
            // A null wrapper makes Para return null, which AddOrEditBusinessLicense answers with
            // 30001.
            return AddOrEditBusinessLicense(Para(item));
        }

        /// <summary>
        /// 上传或修改执照 V3（加密参数），返回执照 id
        /// </summary>
        public object AddOrEditBusinessLicenseV3(ParaEncrypt item)
        {
            var r = AddOrEditBusinessLicenseE(item);
            // The id falls back to 0 when data is null, but Dict only adds it when status is
            // 10001.
            return Dict(r, "id", r.data == null ? 0 : r.data.id);
        }
    }
}
