/*
 * Selection modes of a list box, serialized as "single" or "multiple".
 */
namespace Kendo.Mvc.UI
{
    public enum ListBoxSelectable
    {
        Single,
        Multiple
    }
}
