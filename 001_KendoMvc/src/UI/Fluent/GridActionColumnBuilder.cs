namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures a column of command buttons.
    /// </summary>
    public class GridActionColumnBuilder : GridColumnBuilder<IGridActionColumn, GridActionColumnBuilder>
    {
        public GridActionColumnBuilder(IGridActionColumn column) : base(column)
        {
        }
    }
}
