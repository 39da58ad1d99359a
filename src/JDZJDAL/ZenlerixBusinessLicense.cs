namespace JDZJDAL
{
    /// <summary>
    /// 营业执照
    /// </summary>
    public class ZenlerixBusinessLicense
    {
        /// <summary>
        /// 执照审核状态（0 待审、1 通过、2 未通过），未上传返回 -1
        /// </summary>
        public int GetStatus7(int uid)
        {
            var v = SqlHelper.Scalar("select cxljdzj_status from jdzj_businesslicense where cxljdzj_uid=@uid order by cxljdzj_id desc limit 1", new { uid });
            return v == null ? -1 : System.Convert.ToInt32(v);
        }
    }
}
