/*
 * Sorting modes of the grid: one column, several columns, or mixed.
 */
namespace Kendo.Mvc.UI
{
    public enum GridSortMode
    {
        SingleColumn,
        MultipleColumn,
        Mixed
    }
}
