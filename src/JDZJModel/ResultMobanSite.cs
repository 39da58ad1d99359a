/*
 * Adds one template-site object to the status and message inherited from Result.
 */
namespace JDZJModel
{
    /// <summary>
    /// 模板站点返回结果
    /// </summary>
    public class ResultMobanSite : Result
    {
        public lsfMobanSite data { get; set; }
    }
}
