// Stand-in for the SQL Server client's SqlConnection: "Initial Catalog=X" opens the SQLite file X.db
// in the folder named by the environment variable BACKEND_SQLITE_DIR; no server in the string is reached.
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using Microsoft.Data.Sqlite;

namespace System.Data.SqlClient
{
    public class SqlConnection
    {
        internal readonly SqliteConnection Connection;

        public SqlConnection(string connectionString)
        {
            var parts = new DbConnectionStringBuilder { ConnectionString = connectionString };
            string folder = Environment.GetEnvironmentVariable("BACKEND_SQLITE_DIR");
            if (string.IsNullOrEmpty(folder))
                throw new InvalidOperationException("Set BACKEND_SQLITE_DIR to the folder of the SQLite databases.");
            var target = new SqliteConnectionStringBuilder
            {
                DataSource = Path.Combine(folder, parts["Initial Catalog"] + ".db"),
                Mode = SqliteOpenMode.ReadWrite
            };
            Connection = new SqliteConnection(target.ConnectionString);
        }

        public ConnectionState State => Connection.State;

        public void Open() => Connection.Open();

        public void Close() => Connection.Close();

        public SqlCommand CreateCommand() => new SqlCommand(Connection.CreateCommand());
    }
}
