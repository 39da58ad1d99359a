/*
 * A plain option record: an integer id paired with a display name.
 */
namespace JDZJModel
{
    /// <summary>
    /// 期望薪资选项
    /// </summary>
    public class lsfResumeMoney
    {
        public int id { get; set; }
        public string name { get; set; }
    }
}
