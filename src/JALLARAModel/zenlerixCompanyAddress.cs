/*
 * province, city and county are int ids and lng, lat doubles; an omitted coordinate binds as 0.0,
 * the same as an explicit zero.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 单位工作地址
    /// </summary>
    public class zenlerixCompanyAddress
    {
        public int id { get; set; }
        public int uid { get; set; }
        public int province { get; set; }
        public int city { get; set; }
        public int county { get; set; }
        public string address { get; set; }
        public double lng { get; set; }
        public double lat { get; set; }
        public string addtime { get; set; }
    }
}
