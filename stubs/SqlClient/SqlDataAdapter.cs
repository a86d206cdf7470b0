// Stand-in for the SQL Server client's SqlDataAdapter: Fill reads the select command's rows from SQLite.
using System.Data;

namespace System.Data.SqlClient
{
    public class SqlDataAdapter
    {
        public SqlCommand SelectCommand { get; set; }

        public int Fill(DataSet dataSet)
        {
            var table = new DataTable("Table");
            using (var reader = SelectCommand.Command.ExecuteReader())
            {
                for (int i = 0; i < reader.FieldCount; i++)
                    table.Columns.Add(reader.GetName(i), typeof(object));
                while (reader.Read())
                {
                    var values = new object[reader.FieldCount];
                    reader.GetValues(values);
                    table.Rows.Add(values);
                }
            }
            dataSet.Tables.Add(table);
            return table.Rows.Count;
        }
    }
}
