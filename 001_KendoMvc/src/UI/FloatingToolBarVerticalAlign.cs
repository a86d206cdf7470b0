/*
 * Lists the vertical alignments of a FloatingToolBar within its container. It converts each one to
 * the lowercase string that FloatingToolBarContainerAlignSettings writes under "vertical".
 */
namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the available "vertical" align modes for the <see cref="FloatingToolBar"/>.
    /// </summary>
    public enum FloatingToolBarVerticalAlign
    {
        Top,
        Center,
        Bottom
    }

    internal static class FloatingToolBarVerticalAlignExtensions
    {
        internal static string Serialize(this FloatingToolBarVerticalAlign? value)
        {
            switch (value)
            {
                case FloatingToolBarVerticalAlign.Top: return "top";
                case FloatingToolBarVerticalAlign.Center: return "center";
                case FloatingToolBarVerticalAlign.Bottom: return "bottom";
            }

            // Null gives null. An undefined value such as (FloatingToolBarVerticalAlign)4 gives
            // "4".
            return value?.ToString();
        }

        internal static string Serialize(this FloatingToolBarVerticalAlign value)
        {
            // The cast lets both overloads share one mapping.
            return Serialize((FloatingToolBarVerticalAlign?)value);
        }
    }
}
