/*
 * Wraps MySqlConnector for the data layer. Each call opens its own connection from the jdzj
 * connection string, builds parameters from an anonymous object's properties or a string-keyed
 * dictionary, runs one statement and closes the connection. GetList and GetModel stream rows
 * through Reader and map them with Fill, which binds columns named cxljdzj_xxx to members named
 * xxx and converts values through ConvertValue. Because connections are per call, consecutive
 * calls do not share a transaction.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Reflection;
using MySqlConnector;

namespace JDZJDAL
{
    /// <summary>
    /// MySQL 数据访问帮助类。参数以对象的属性（或字典）传入，SQL 中写作 @属性名
    /// </summary>
    public static class SqlHelper
    {
        /// <summary>
        /// 连接字符串（Web.config 中的 jdzj）
        /// </summary>
        public static string ConnectionString
        {
            // Read from configuration on each access.
            get { return ConfigurationManager.ConnectionStrings["jdzj"].ConnectionString; }
        }

        private static MySqlCommand CreateCommand(MySqlConnection conn, string sql, object args)
        {
            var cmd = new MySqlCommand(sql, conn);
            // A dictionary is checked first, so its keys, not its own properties such as Count,
            // become parameters.
            var dict = args as IDictionary<string, object>;
            if (dict != null)
            {
                foreach (var kv in dict)
                {
                    // Each entry gets an @ prefix, and null becomes DBNull so MySQL receives NULL.
                    cmd.Parameters.AddWithValue("@" + kv.Key, kv.Value ?? DBNull.Value);
                }
            }
            else if (args != null)
            {
                foreach (var p in args.GetType().GetProperties())
                {
                    // Every public property is sent whether the SQL uses it or not: new { p.uid,
                    // p.name } yields @uid and @name.
                    cmd.Parameters.AddWithValue("@" + p.Name, p.GetValue(args) ?? DBNull.Value);
                }
            }
            return cmd;
        }

        /// <summary>
        /// 执行语句，返回影响行数
        /// </summary>
        public static int Execute(string sql, object args = null)
        {
            using (var conn = new MySqlConnection(ConnectionString))
            {
                conn.Open();
                // Returns the row count the server reports. The using block closes the connection
                // even when the statement throws.
                return CreateCommand(conn, sql, args).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 执行插入语句，返回新行的自增 id
        /// </summary>
        public static int Insert(string sql, object args = null)
        {
            using (var conn = new MySqlConnection(ConnectionString))
            {
                conn.Open();
                var cmd = CreateCommand(conn, sql, args);
                cmd.ExecuteNonQuery();
                // LastInsertedId is the auto-increment id from this command's insert; it is read
                // before the connection closes and cast from long to int.
                return (int)cmd.LastInsertedId;
            }
        }

        /// <summary>
        /// 返回第一行第一列，无结果时返回 null
        /// </summary>
        public static object Scalar(string sql, object args = null)
        {
            using (var conn = new MySqlConnection(ConnectionString))
            {
                conn.Open();
                var value = CreateCommand(conn, sql, args).ExecuteScalar();
                // No row (null from ExecuteScalar) and a NULL column both come back as null, so
                // callers check only one case.
                return value == DBNull.Value ? null : value;
            }
        }

        /// <summary>
        /// 返回第一行第一列的整数，无结果时返回 0
        /// </summary>
        public static int ScalarInt(string sql, object args = null)
        {
            var value = Scalar(sql, args);
            // Convert.ToInt32 accepts the long that count(*) returns. No row or NULL gives 0, so
            // an absent value and a real 0 look the same.
            return value == null ? 0 : Convert.ToInt32(value);
        }

        /// <summary>
        /// 返回读取器，关闭读取器时关闭连接
        /// </summary>
        public static MySqlDataReader Reader(string sql, object args = null)
        {
            var conn = new MySqlConnection(ConnectionString);
            try
            {
                conn.Open();
                // CloseConnection ties the connection's lifetime to the reader, so disposing the
                // reader is the caller's job.
                return CreateCommand(conn, sql, args).ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                // If opening or executing fails, no reader exists to close the connection, so it
                // is disposed here before the exception is rethrown.
                conn.Dispose();
                throw;
            }
        }

        /// <summary>
        /// 查询列表：列 cxljdzj_xxx 填入模型的成员 xxx
        /// </summary>
        public static List<T> GetList<T>(string sql, object args = null) where T : new()
        {
            var list = new List<T>();
            // Disposing the reader also closes its connection, including when Fill throws.
            using (var dr = Reader(sql, args))
            {
                while (dr.Read())
                {
                    list.Add(Fill<T>(dr));
                }
            }
            return list;
        }

        /// <summary>
        /// 查询单个模型，无结果时返回 null
        /// </summary>
        public static T GetModel<T>(string sql, object args = null) where T : class, new()
        {
            var list = GetList<T>(sql, args);
            return list.Count > 0 ? list[0] : null;
        }

        /// <summary>
        /// 把当前行填入模型
        /// </summary>
        public static T Fill<T>(IDataRecord dr) where T : new()
        {
            var model = new T();
            var type = typeof(T);
            const BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase;
            for (int i = 0; i < dr.FieldCount; i++)
            {
                var column = dr.GetName(i);
                // Columns without the prefix, such as a bare count(*), and NULL values are
                // skipped, leaving the member at its default.
                if (!column.StartsWith("cxljdzj_") || dr.IsDBNull(i))
                {
                    continue;
                }
                // Removes the 8-character prefix, so cxljdzj_streamName becomes streamName, which
                // is matched case-insensitively.
                var name = column.Substring(8);
                var prop = type.GetProperty(name, flags);
                // A property wins; a public field with the same name is used only when no such
                // property exists.
                var field = prop == null ? type.GetField(name, flags) : null;
                var memberType = prop != null ? prop.PropertyType : field != null ? field.FieldType : null;
                // A column with no matching member, or whose property has no setter, is skipped
                // silently.
                if (memberType == null || (prop != null && !prop.CanWrite))
                {
                    continue;
                }
                var value = ConvertValue(dr.GetValue(i), memberType);
                if (prop != null)
                {
                    prop.SetValue(model, value);
                }
                else
                {
                    field.SetValue(model, value);
                }
            }
            return model;
        }

        private static object ConvertValue(object value, Type type)
        {
            // int? and similar nullable types are converted as their underlying type.
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type == typeof(string))
            {
                // DateTime values bound to strings use the yyyy-MM-dd HH:mm:ss format; other
                // values use ToString.
                return value is DateTime ? ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss") : value.ToString();
            }
            if (type == typeof(bool))
            {
                // Numeric flags map to bool: 0 is false and any other integer, such as tinyint 1,
                // is true.
                return Convert.ToInt64(value) != 0;
            }
            if (type == typeof(DateTime) && value is string)
            {
                // Text is parsed when the member is a DateTime.
                return DateTime.Parse((string)value);
            }
            // A value that already fits passes through unchanged; others go through
            // Convert.ChangeType, for example a long count into an int member.
            return type.IsInstanceOfType(value) ? value : Convert.ChangeType(value, type);
        }
    }
}
