// Stand-in for the SQL Server client's SqlCommand: the text and parameters go to a SQLite command.
using Microsoft.Data.Sqlite;

namespace System.Data.SqlClient
{
    public class SqlCommand
    {
        internal readonly SqliteCommand Command;

        internal SqlCommand(SqliteCommand command)
        {
            Command = command;
        }

        public string CommandText
        {
            get => Command.CommandText;
            set => Command.CommandText = value;
        }

        public SqliteParameterCollection Parameters => Command.Parameters;
    }
}
