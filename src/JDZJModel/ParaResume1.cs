/*
 * School resume list input holding gaoxiaoid plus page and pagesize.
 */
namespace JDZJModel
{
    /// <summary>
    /// 校术派简历列表参数
    /// </summary>
    public class ParaResume1
    {
        public int gaoxiaoid { get; set; }
        public int page { get; set; }
        public int pagesize { get; set; }
    }
}
