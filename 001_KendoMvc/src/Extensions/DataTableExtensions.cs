namespace Kendo.Mvc.Extensions
{
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;

    public static class DataTableExtensions
    {
        /// <summary>
        /// The table's rows as row views of a new, unfiltered and unsorted view of the table.
        /// </summary>
        public static IEnumerable<DataRowView> WrapAsEnumerable(this DataTable table)
        {
            return new DataView(table).Cast<DataRowView>();
        }
    }
}
