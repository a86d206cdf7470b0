/*
 * Whether TreeList selection picks whole rows or single cells.
 */
namespace Kendo.Mvc.UI
{
    public enum TreeListSelectionType
    {
        Row,
        Cell
    }
}
