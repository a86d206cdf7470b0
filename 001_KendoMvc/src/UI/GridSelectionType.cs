/*
 * What a grid selection is made of: rows or cells.
 */
namespace Kendo.Mvc.UI
{
    public enum GridSelectionType
    {
        Row,
        Cell
    }
}
