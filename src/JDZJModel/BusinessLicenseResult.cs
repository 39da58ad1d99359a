/*
 * License response adding a single lsfBusinessLicense record to Result.
 */
namespace JDZJModel
{
    /// <summary>
    /// 营业执照返回结果
    /// </summary>
    public class BusinessLicenseResult : Result
    {
        public lsfBusinessLicense data { get; set; }
    }
}
