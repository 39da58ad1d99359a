/*
 * Holds a total count plus an open MySqlDataReader; this holder never disposes the reader.
 */
using MySqlConnector;

namespace JDZJModel
{
    /// <summary>
    /// 收藏列表：总数与当前页读取器
    /// </summary>
    public class tempCollectionList
    {
        public int count { get; set; }
        public MySqlDataReader dr { get; set; }
    }
}
