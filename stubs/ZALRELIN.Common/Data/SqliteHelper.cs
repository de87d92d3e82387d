// Replacement for the outside ZALRELIN.Common.Data.SqliteHelper: one open SQLite database (System.Data.SQLite package) that runs statements and reads rows into objects.
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Globalization;
using System.Reflection;

namespace ZALRELIN.Common.Data
{
    public class SqliteHelper : IDisposable
    {
        private SQLiteConnection connection;

        public SqliteHelper(string dbPath)
        {
            var builder = new SQLiteConnectionStringBuilder { DataSource = dbPath };
            connection = new SQLiteConnection(builder.ConnectionString);
            connection.Open();
        }

        public int ExecuteNonQuery(string sql, params SQLiteParameter[] parameters)
        {
            using (var command = CreateCommand(sql, parameters))
                return command.ExecuteNonQuery();
        }

        /// <summary>
        /// One <typeparamref name="T"/> per row; each column fills the field or property of the same name (any case).
        /// </summary>
        public List<T> ExecuteDataList<T>(string sql, params SQLiteParameter[] parameters)
        {
            var list = new List<T>();
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.IgnoreCase;
            using (var command = CreateCommand(sql, parameters))
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    var item = (T)Activator.CreateInstance(typeof(T), true);
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        if (reader.IsDBNull(i))
                            continue;
                        string name = reader.GetName(i);
                        object value = reader.GetValue(i);
                        FieldInfo field = typeof(T).GetField(name, flags);
                        if (field != null)
                        {
                            field.SetValue(item, ChangeType(value, field.FieldType));
                            continue;
                        }
                        PropertyInfo property = typeof(T).GetProperty(name, flags);
                        if (property != null && property.CanWrite)
                            property.SetValue(item, ChangeType(value, property.PropertyType), null);
                    }
                    list.Add(item);
                }
            }
            return list;
        }

        public void Dispose()
        {
            if (connection != null)
            {
                connection.Dispose();
                connection = null;
            }
        }

        private SQLiteCommand CreateCommand(string sql, SQLiteParameter[] parameters)
        {
            if (connection == null)
                throw new ObjectDisposedException(GetType().Name);
            var command = new SQLiteCommand(sql, connection);
            if (parameters != null)
                command.Parameters.AddRange(parameters);
            return command;
        }

        private static object ChangeType(object value, Type type)
        {
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            if (target.IsInstanceOfType(value))
                return value;
            if (target.IsEnum)
                return Enum.ToObject(target, Convert.ToInt64(value, CultureInfo.InvariantCulture));
            return Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
        }
    }
}
