/*
 * Virtualization targets of the grid: rows or columns.
 */
namespace Kendo.Mvc.UI
{
    public enum GridVirtualizationMode
    {
        Rows,
        Columns
    }
}
