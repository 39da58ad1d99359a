/*
 * Holds a total count plus an open MySqlDataReader; nothing in this type disposes the reader.
 */
using MySqlConnector;

namespace JDZJModel
{
    /// <summary>
    /// 宣讲列表：总数与当前页读取器
    /// </summary>
    public class tempBizreList
    {
        public int count { get; set; }
        public MySqlDataReader dr { get; set; }
    }
}
