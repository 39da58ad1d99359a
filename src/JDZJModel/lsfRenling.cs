/*
 * Represents a claim record with a company id, cid, a contact name and mobile, and a status int.
 */
namespace JDZJModel
{
    /// <summary>
    /// 认领企业账号
    /// </summary>
    public class lsfRenling
    {
        public int id { get; set; }
        public int uid { get; set; }
        public int cid { get; set; }
        public string name { get; set; }
        public string mobile { get; set; }
        public int status { get; set; }
    }
}
