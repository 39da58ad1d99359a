/*
 * User action input that nests itself: actionList holds further ParaUserAction items, each with
 * its own action, objId and date.
 */
using System.Collections.Generic;

namespace JDZJModel
{
    /// <summary>
    /// 用户动作参数（actions：离线动作，逗号分隔；actionList：离线动作及其时间）
    /// </summary>
    public class ParaUserAction
    {
        public string action { get; set; }
        public int objId { get; set; }
        public string date { get; set; }
        public int top { get; set; }
        public string actions { get; set; }
        public List<ParaUserAction> actionList { get; set; }
    }
}
