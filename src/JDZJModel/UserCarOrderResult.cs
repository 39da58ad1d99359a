/*
 * Holds car-order rows and a count that is set separately from the list's length.
 */
using System.Collections.Generic;

namespace JDZJModel
{
    /// <summary>
    /// 车辆办理订单返回结果
    /// </summary>
    public class UserCarOrderResult : Result
    {
        public List<lsfUserCarOrder> dataList { get; set; }
        public int count { get; set; }
    }
}
