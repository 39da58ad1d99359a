/*
 * Carries a page of notices or one notice; count and unLook are separate ints, both 0 unless set.
 */
using System.Collections.Generic;

namespace JALLARAModel
{
    /// <summary>
    /// 消息返回结果：unLook 为未读数
    /// </summary>
    public class NoticeResult : Result
    {
        public List<zenlerixNotice> dataList { get; set; }
        public zenlerixNotice data { get; set; }
        public int count { get; set; }
        public int unLook { get; set; }
    }
}
