/*
 * Whether a TreeList sorts by one column or several.
 */
namespace Kendo.Mvc.UI
{
    public enum TreeListSortMode
    {
        SingleColumn,
        MultipleColumn
    }
}
