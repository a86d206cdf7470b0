/*
 * Selection modes of the grid: single or multiple.
 */
namespace Kendo.Mvc.UI
{
    public enum GridSelectionMode
    {
        Single,
        Multiple
    }
}
