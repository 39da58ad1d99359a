using System.Collections.Generic;
using MySqlConnector;

namespace JALLARAModel
{
    /// <summary>
    /// 产品查询参数
    /// </summary>
    public class ParaCpInfo
    {
        public int ypid { get; set; }
        public int cpid { get; set; }
        public int sort1 { get; set; }
        public int sort2 { get; set; }
        public string proName { get; set; }
        public int px { get; set; }
        public int pageIndex { get; set; }
        public int pageSize { get; set; }
    }

    /// <summary>
    /// 产品
    /// </summary>
    public class zenlerixCp
    {
        public int id { get; set; }
        public int ypid { get; set; }
        public string cpname { get; set; }
        public string date { get; set; }
        public int htc { get; set; }
        public string pic { get; set; }
        public string cpsm { get; set; }
        public string cpgg { get; set; }
        public string cpcd { get; set; }
        public string cpsb { get; set; }
        public string cpjg { get; set; }
        public string cpjm { get; set; }
    }

    /// <summary>
    /// 产品返回结果
    /// </summary>
    public class CpList : Result
    {
        public zenlerixCp data { get; set; }
        public List<zenlerixCp> dataList { get; set; }
        public int count { get; set; }
    }

    /// <summary>
    /// 产品列表：总数与当前页读取器
    /// </summary>
    public class tempCpList
    {
        public int count { get; set; }
        public MySqlDataReader dr { get; set; }
    }

    /// <summary>
    /// 产品分类查询参数
    /// </summary>
    public class ParaCpSort
    {
        public int ypid { get; set; }
        public int sortid { get; set; }
        public int px { get; set; }
    }

    /// <summary>
    /// 产品分类
    /// </summary>
    public class zenlerixCpSort
    {
        public int id { get; set; }
        public int pid { get; set; }
        public string name { get; set; }
        public string ename { get; set; }
    }

    /// <summary>
    /// 产品分类返回结果
    /// </summary>
    public class CpSortList : Result
    {
        public List<zenlerixCpSort> dataList { get; set; }
    }
}

namespace JALLARAModel
{
    /// <summary>
    /// 站点首页弹窗
    /// </summary>
    public class zenlerixYpTanchuang
    {
        public int id { get; set; }
        public int ypid { get; set; }
        public string title { get; set; }
        public string pic { get; set; }
        public string url { get; set; }
    }
}
