// Replacement for the outside ZALRELIN.Common.Data.SqliteHelper: one open SQLite database (System.Data.SQLite package) that runs statements.
using System;
using System.Data.SQLite;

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
    }
}
