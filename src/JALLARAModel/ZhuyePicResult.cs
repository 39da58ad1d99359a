/*
 * Adds a list of zenlerixZhuyePic entries to Result.
 */
using System.Collections.Generic;

namespace JALLARAModel
{
    /// <summary>
    /// 主页图片返回结果
    /// </summary>
    public class ZhuyePicResult : Result
    {
        public List<zenlerixZhuyePic> dataList { get; set; }
    }
}
