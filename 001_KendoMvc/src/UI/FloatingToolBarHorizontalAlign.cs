/*
 * Lists the horizontal alignments of a FloatingToolBar within its container. It converts each one
 * to the lowercase string that FloatingToolBarContainerAlignSettings writes under "horizontal".
 */
namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the available "horizontal" align modes for the <see cref="FloatingToolBar"/>.
    /// </summary>
    public enum FloatingToolBarHorizontalAlign
    {
        Left,
        Center,
        Right
    }

    internal static class FloatingToolBarHorizontalAlignExtensions
    {
        internal static string Serialize(this FloatingToolBarHorizontalAlign? value)
        {
            switch (value)
            {
                case FloatingToolBarHorizontalAlign.Left: return "left";
                case FloatingToolBarHorizontalAlign.Center: return "center";
                case FloatingToolBarHorizontalAlign.Right: return "right";
            }

            // Null yields null. An undefined numeric value such as 5 falls through and becomes
            // "5".
            return value?.ToString();
        }

        internal static string Serialize(this FloatingToolBarHorizontalAlign value)
        {
            // Casting to nullable reuses the single switch, so a defined value never yields null.
            return Serialize((FloatingToolBarHorizontalAlign?)value);
        }
    }
}
