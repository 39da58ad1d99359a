/*
 * Extends Result with a list of user-job rows, which is null until assigned.
 */
using System.Collections.Generic;

namespace JDZJModel
{
    /// <summary>
    /// 用户收藏职位返回结果
    /// </summary>
    public class UserJobReault : Result
    {
        public List<lsfUserJob> dataList { get; set; }
    }
}
