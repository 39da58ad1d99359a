namespace JDZJBLL
{
    /// <summary>
    /// 图片业务（图片类接口暂无方法）
    /// </summary>
    public class ZenlerixPicBll
    {
    }
}
