/*
 * Adds nothing to GridColumnBuilder; the constructor just hands the column to the base.
 */
namespace Kendo.Mvc.UI.Fluent
{
    public class GridPinColumnBuilder : GridColumnBuilder<IGridColumn, GridPinColumnBuilder>
    {
        public GridPinColumnBuilder(IGridColumn column) : base(column)
        {
        }
    }
}
