/*
 * Shared static helpers; the one shown writes a record of each push that was sent.
 */
namespace JDZJDAL
{
    /// <summary>
    /// 公共数据操作
    /// </summary>
    public static class zenlerixCmFunction
    {
        /// <summary>
        /// 记录一次推送（记录 id、类型、标题、推送平台）
        /// </summary>
        public static void PushRecord(string id, string type, string title, string pingtai)
        {
            // The database's now() stamps the record, so no time is passed in, and the result of
            // Execute is discarded.
            SqlHelper.Execute("insert into jdzj_pushrecord (cxljdzj_recordId,cxljdzj_type,cxljdzj_title,cxljdzj_pingtai,cxljdzj_date) values (@id,@type,@title,@pingtai,now())", new { id, type, title, pingtai });
        }
    }
}
