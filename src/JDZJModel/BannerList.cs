/*
 * Carousel response adding a list of lsfBanner rows to Result.
 */
using System.Collections.Generic;

namespace JDZJModel
{
    /// <summary>
    /// 轮播图返回结果
    /// </summary>
    public class BannerList : Result
    {
        public List<lsfBanner> dataList { get; set; }
    }
}
