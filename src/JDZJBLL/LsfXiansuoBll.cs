/*
 * Stores a sales lead from a contact form.
 */
using JDZJDAL;
using JDZJModel;
using LsfComm;

namespace JDZJBLL
{
    /// <summary>
    /// 销售线索
    /// </summary>
    public class LsfXiansuoBll
    {
        /// <summary>
        /// 提交线索：联系人与手机必填，msg 为新 id
        /// </summary>
        public Result AddXiansuo(lsfXiansuo item)
        {
            // The contact name must be non-empty and the mobile must pass the phone check. The
            // company name and content are optional.
            if (item == null || string.IsNullOrEmpty(item.name) || !dataValidate.IsMobilePhoneNumber(item.mobile))
            {
                return new Result { status = 30001, msg = "参数有误" };
            }
            // Null company name and content are stored as empty strings. The source, ly, is passed
            // as it is.
            int id = SqlHelper.Insert("insert into jdzj_xiansuo (cxljdzj_name,cxljdzj_mobile,cxljdzj_comname,cxljdzj_content,cxljdzj_ly) values (@name,@mobile,@comname,@content,@ly)",
                new { item.name, item.mobile, comname = item.comname ?? "", content = item.content ?? "", item.ly });
            // On success, msg carries the new row id as a string.
            return new Result { status = 10001, msg = id.ToString() };
        }
    }
}
