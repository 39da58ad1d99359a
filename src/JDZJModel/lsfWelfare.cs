/*
 * A welfare option with an id, a name and two ints; offset starts at 0.
 */
namespace JDZJModel
{
    /// <summary>
    /// 福利（lx：0社会福利 1公司福利；offset：起始位置）
    /// </summary>
    public class lsfWelfare
    {
        public int id { get; set; }
        public string name { get; set; }
        public int lx { get; set; }
        public int offset { get; set; }
    }
}
