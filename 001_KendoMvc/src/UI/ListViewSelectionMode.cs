/*
 * Selection modes; ListView writes Multiple as "multiple" and Single as true.
 */
namespace Kendo.Mvc.UI
{
    public enum ListViewSelectionMode
    {
        Single,
        Multiple
    }
}
