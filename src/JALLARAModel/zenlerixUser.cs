/*
 * Flat property bag for one user with no logic. type, type2, wstype and rzStatus are unconstrained
 * ints, and denylogin (a string) and denyloginState (an int) are kept separately with nothing
 * tying them together.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 用户
    /// </summary>
    public class zenlerixUser
    {
        public int id { get; set; }
        public string uname { get; set; }
        public int denyloginState { get; set; }
        public string upwd { get; set; }
        public string email { get; set; }
        public string mobile { get; set; }
        public int type { get; set; }
        public int type2 { get; set; }
        public string denylogin { get; set; }
        public string ubName2 { get; set; }
        public string photo { get; set; }
        public int wstype { get; set; }
        public int rzStatus { get; set; }
        public string comName { get; set; }
    }
}
