namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;

    /// <summary>
    /// Adds members to the row axis of a pivot data source.
    /// </summary>
    public class PivotDataSourceRowFactory : IHideObjectMembers
    {
        private readonly IList<PivotDataSourceRow> rows;

        public PivotDataSourceRowFactory(IList<PivotDataSourceRow> rows)
        {
            this.rows = rows;
        }

        public PivotDataSourceColumnBuilder Add(string name)
        {
            var row = new PivotDataSourceRow { Name = name };
            rows.Add(row);
            return new PivotDataSourceColumnBuilder(row);
        }
    }
}
