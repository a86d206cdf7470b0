namespace Kendo.Mvc.UI
{
    /// <summary>
    /// A member on the rows axis of a pivot data source; written like a column.
    /// </summary>
    public class PivotDataSourceRow : PivotDataSourceColumn
    {
    }
}
