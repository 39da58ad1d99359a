/*
 * A vehicle service order. It holds the plate, contact name, phone and content as text, an integer
 * dealstate, and pageIndex and pageSize in the same type.
 */
namespace JDZJModel
{
    /// <summary>
    /// 车辆办理订单
    /// </summary>
    public class lsfUserCarOrder
    {
        public int id { get; set; }
        public int uid { get; set; }
        public int fwzid { get; set; }
        public string carnum { get; set; }
        public string name { get; set; }
        public string tel { get; set; }
        public string content { get; set; }
        public int dealstate { get; set; }
        public string addtime { get; set; }
        public int pageIndex { get; set; }
        public int pageSize { get; set; }
    }
}
