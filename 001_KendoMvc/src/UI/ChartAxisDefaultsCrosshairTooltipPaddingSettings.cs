using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Per-side padding of the crosshair tooltip. Each side is independent, and a side left null is
    /// omitted so the client uses its own value there.
    /// </summary>
    public class ChartAxisDefaultsCrosshairTooltipPaddingSettings<T> where T : class
    {
        public Dictionary<string, object> Serialize() => SerializeSettings();

        /// <summary>
        /// Specifies the padding (in pixels) on the bottom side of the crosshair tooltip.
        /// </summary>
        /// <value>
        /// The bottom padding of the crosshair tooltip. <see cref="System.Double"/>
        /// </value>
        public double? Bottom { get; set; }

        /// <summary>
        /// Specifies the padding (in pixels) on the left side of the crosshair tooltip.
        /// </summary>
        /// <value>
        /// The left padding of the crosshair tooltip. <see cref="System.Double"/>
        /// </value>
        public double? Left { get; set; }

        /// <summary>
        /// Specifies the padding (in pixels) on the right side of the crosshair tooltip.
        /// </summary>
        /// <value>
        /// The right padding of the crosshair tooltip. <see cref="System.Double"/>
        /// </value>
        public double? Right { get; set; }

        /// <summary>
        /// Specifies the padding (in pixels) on the top side of the crosshair tooltip.
        /// </summary>
        /// <value>
        /// The top padding of the crosshair tooltip. <see cref="System.Double"/>
        /// </value>
        public double? Top { get; set; }

        /// <value>
        /// The chart instance. <see cref="Kendo.Mvc.UI.Chart"/>
        /// </value>
        public Chart<T> Chart { get; set; }

        /// <summary>
        /// Values are not range-checked; a negative value goes to the client unchanged.
        /// </summary>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            // Zero counts as set. For example, Bottom = 0 and Top = 5 give { "bottom": 0, "top": 5
            // } with no left or right key.
            if (Bottom != null)
            {
                result["bottom"] = Bottom;
            }

            if (Left != null)
            {
                result["left"] = Left;
            }

            if (Right != null)
            {
                result["right"] = Right;
            }

            if (Top != null)
            {
                result["top"] = Top;
            }

            return result;
        }
    }
}
