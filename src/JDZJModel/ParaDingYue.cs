/*
 * Job subscription input with a record id, the user id, type1, type2, shi and a keywords string.
 */
namespace JDZJModel
{
    /// <summary>
    /// 职位订阅参数
    /// </summary>
    public class ParaDingYue
    {
        public int id { get; set; }
        public int uid { get; set; }
        public int type1 { get; set; }
        public int type2 { get; set; }
        public int shi { get; set; }
        public string keywords { get; set; }
    }
}
