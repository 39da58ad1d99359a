/*
 * Holds a total count plus an open MySqlDataReader; releasing the reader is left to the caller.
 */
using MySqlConnector;

namespace JDZJModel
{
    /// <summary>
    /// 上传文件列表：总数与当前页读取器
    /// </summary>
    public class tempUpfileList
    {
        public int count { get; set; }
        public MySqlDataReader dr { get; set; }
    }
}
