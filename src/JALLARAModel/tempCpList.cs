/*
 * Pairs a total count with a live MySqlDataReader, which can only be read while its connection
 * stays open.
 */
using MySqlConnector;

namespace JALLARAModel
{
    /// <summary>
    /// 产品列表：总数与当前页读取器
    /// </summary>
    public class tempCpList
    {
        public int count { get; set; }
        public MySqlDataReader dr { get; set; }
    }
}
