/*
 * Pages one site's uploaded files, optionally filtered by language and by a filename substring. It
 * returns the total count together with an open reader for the requested page.
 */
using JDZJDAL;
using JDZJModel;

namespace JDZJBLL.Upfile
{
    /// <summary>
    /// 上传文件业务
    /// </summary>
    public class LsfUpfileBll
    {
        /// <summary>
        /// 上传文件列表：站点 ypid 的文件（lan 大于 0 时限定语言，fileName 模糊查找），返回总数与当前页读取器（调用方关闭）
        /// </summary>
        public tempUpfileList GetUpfileList(int ypid, string fileName, int lan, int pageIndex, int pageSize)
        {
            // A lan of 0 or an empty name switches off that filter; the shared where clause keeps
            // the count and the page query consistent.
            const string where = " from jdzj_upfile where cxljdzj_ypid=@ypid and (@lan=0 or cxljdzj_lan=@lan) and (@name='' or cxljdzj_filename like concat('%',@name,'%'))";
            // A null fileName becomes empty; pageIndex 1 skips 0 rows and pageIndex 2 with size 20
            // skips 20.
            var args = new { ypid, lan, name = fileName ?? "", skip = (pageIndex - 1) * pageSize, size = pageSize };
            var result = new tempUpfileList { count = SqlHelper.ScalarInt("select count(*)" + where, args) };
            // The reader is opened only when count is positive, so dr stays unset on an empty
            // result and otherwise must be closed by the caller.
            if (result.count > 0)
            {
                result.dr = SqlHelper.Reader("select *" + where + " order by cxljdzj_date desc,cxljdzj_id desc limit @skip,@size", args);
            }
            return result;
        }
    }
}
