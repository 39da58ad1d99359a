/*
 * Element type of BankResult: an int id plus name and logo strings.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 银行
    /// </summary>
    public class zenlerixBank
    {
        public int id { get; set; }
        public string name { get; set; }
        public string logo { get; set; }
    }
}
