/*
 * Toolbar positions for a list box, passed to the toolbar builder's Position method.
 */
namespace Kendo.Mvc.UI.Fluent
{
    public enum ListBoxToolbarPosition
    {
        Left,
        Right,
        Top,
        Bottom
    }
}
