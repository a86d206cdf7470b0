namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets a member on an axis of a pivot data source.
    /// </summary>
    public class PivotDataSourceColumnBuilder : IHideObjectMembers
    {
        private readonly PivotDataSourceColumn column;

        public PivotDataSourceColumnBuilder(PivotDataSourceColumn column)
        {
            this.column = column;
        }

        public PivotDataSourceColumnBuilder Expand(bool value)
        {
            column.Expand = value;
            return this;
        }
    }
}
