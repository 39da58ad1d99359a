/*
 * Adds zenlerixCompanyTeam as data and dataList plus count; an unset list serializes as null
 * rather than an empty array.
 */
using System.Collections.Generic;

namespace JALLARAModel
{
    /// <summary>
    /// 企业团队风采返回结果
    /// </summary>
    public class CompanyTeamResult : Result
    {
        public zenlerixCompanyTeam data { get; set; }
        public List<zenlerixCompanyTeam> dataList { get; set; }
        public int count { get; set; }
    }
}
