/*
 * Holds uploaded-file rows plus an independent count. Nothing here ties count to the list's
 * length.
 */
using System.Collections.Generic;

namespace JDZJModel
{
    /// <summary>
    /// 上传文件列表返回结果
    /// </summary>
    public class UpfileList : Result
    {
        public int count { get; set; }
        public List<lsfUpfile> dataList { get; set; }
    }
}
