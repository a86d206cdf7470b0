/*
 * Lists the four edges where a FloatingToolBar can start out. It converts each one to the
 * lowercase string that FloatingToolBar.Serialize stores under "position".
 */
namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the available "position" modes for the <see cref="FloatingToolBar"/>.
    /// </summary>
    public enum FloatingToolBarPosition
    {
        Top,
        Bottom,
        Left,
        Right
    }

    internal static class FloatingToolBarPositionExtensions
    {
        internal static string Serialize(this FloatingToolBarPosition? value)
        {
            switch (value)
            {
                case FloatingToolBarPosition.Top: return "top";
                case FloatingToolBarPosition.Bottom: return "bottom";
                case FloatingToolBarPosition.Left: return "left";
                case FloatingToolBarPosition.Right: return "right";
            }

            // Null returns null. Any value outside the four members returns its number as text,
            // such as "9".
            return value?.ToString();
        }

        internal static string Serialize(this FloatingToolBarPosition value)
        {
            return Serialize((FloatingToolBarPosition?)value);
        }
    }
}
