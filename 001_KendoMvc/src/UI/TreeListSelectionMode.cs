/*
 * The two TreeList selection modes: Single or Multiple.
 */
namespace Kendo.Mvc.UI
{
    public enum TreeListSelectionMode
    {
        Single,
        Multiple
    }
}
