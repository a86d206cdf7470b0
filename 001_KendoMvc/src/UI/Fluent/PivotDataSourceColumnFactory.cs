namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;

    /// <summary>
    /// Adds members to the column axis of a pivot data source.
    /// </summary>
    public class PivotDataSourceColumnFactory : IHideObjectMembers
    {
        private readonly IList<PivotDataSourceColumn> columns;

        public PivotDataSourceColumnFactory(IList<PivotDataSourceColumn> columns)
        {
            this.columns = columns;
        }

        public PivotDataSourceColumnBuilder Add(string name)
        {
            var column = new PivotDataSourceColumn { Name = name };
            columns.Add(column);
            return new PivotDataSourceColumnBuilder(column);
        }
    }
}
