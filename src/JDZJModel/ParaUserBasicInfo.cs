/*
 * Inherits every lsfUserBasicInfo member and adds request-only fields on top, so one object can
 * carry both plain and string-encoded values.
 */
namespace JDZJModel
{
    /// <summary>
    /// 个人基本信息参数：带 1 后缀（及 Usex）的成员为加密传输的同名字段，id 为查询的用户 id，jaID 为职位申请 id，siteid 为来源站点
    /// </summary>
    public class ParaUserBasicInfo : lsfUserBasicInfo
    {
        public int jaID { get; set; }
        public int siteid { get; set; }
        /// <summary>
        /// Every string field here starts as an empty string, so an unset value reads as empty
        /// rather than null.
        /// </summary>
        public string uid1 { get; set; } = "";
        public string Usex { get; set; } = "";
        public string provinceJZ1 { get; set; } = "";
        public string cityJZ1 { get; set; } = "";
        public string quaId1 { get; set; } = "";
        public string jobType11 { get; set; } = "";
        public string jobType21 { get; set; } = "";
        public string jobTypeWish11 { get; set; } = "";
        public string jobTypeWish21 { get; set; } = "";
        public string marryState1 { get; set; } = "";
        public string mzId1 { get; set; } = "";
        public string provinceHK1 { get; set; } = "";
        public string cityHK1 { get; set; } = "";
        public string cerId1 { get; set; } = "";
        public string polId1 { get; set; } = "";
    }
}
