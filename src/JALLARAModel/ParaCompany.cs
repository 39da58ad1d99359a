/*
 * Request model with two ints; an omitted one binds as 0.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 企业查询参数
    /// </summary>
    public class ParaCompany
    {
        public int id { get; set; }
        public int uid { get; set; }
    }
}
