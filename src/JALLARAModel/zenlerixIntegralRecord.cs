/*
 * Property bag for one points record; status and rec_Integral are plain ints and rec_Date is a
 * string, so no sign or format is enforced.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 积分记录
    /// </summary>
    public class zenlerixIntegralRecord
    {
        public int id { get; set; }
        public int user_id { get; set; }
        public int status { get; set; }
        public string rec_Des { get; set; }
        public int rec_Integral { get; set; }
        public string rec_Date { get; set; }
    }
}
