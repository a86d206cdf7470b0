using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Crosshair defaults for chart axes. Serialize returns only the options that were set. An
    /// untouched instance yields an empty dictionary, and the client keeps its own defaults.
    /// </summary>
    public class ChartAxisDefaultsCrosshairSettings<T> where T : class
    {
        public Dictionary<string, object> Serialize() => SerializeSettings();

        /// <summary>
        /// Specifies the color of the crosshair.
        /// </summary>
        /// <value>
        /// The color of the crosshair. <see cref="System.String"/>
        /// </value>
        public string Color { get; set; }

        /// <summary>
        /// Specifies the style of the crosshair line.
        /// </summary>
        /// <value>
        /// The dash type of the crosshair line. <see cref="Kendo.Mvc.UI.ChartDashType"/>
        /// </value>
        public ChartDashType? DashType { get; set; }

        /// <summary>
        /// Specifies the opacity of the crosshair.
        /// </summary>
        /// <value>
        /// The opacity of the crosshair. <see cref="System.Double"/>
        /// </value>
        public double? Opacity { get; set; }

        /// <summary>
        /// Configures the tooltip for the crosshair.
        /// </summary>
        /// <value>
        /// The tooltip of the crosshair. <see cref="Kendo.Mvc.UI.ChartAxisDefaultsCrosshairTooltipSettings`1"/>
        /// </value>
        public ChartAxisDefaultsCrosshairTooltipSettings<T> Tooltip { get; } = new ChartAxisDefaultsCrosshairTooltipSettings<T>();

        /// <summary>
        /// Gets or sets a value indicating whether to show the crosshair.
        /// </summary>
        /// <value>
        /// <c>true</c> if visible; otherwise, <c>false</c>. <see cref="System.Boolean"/>
        /// </value>
        public bool? Visible { get; set; }

        /// <summary>
        /// Specifies the width (in pixels) of the crosshair line.
        /// </summary>
        /// <value>
        /// The width of the crosshair. <see cref="System.Double"/>
        /// </value>
        public double? Width { get; set; }

        /// <value>
        /// The chart instance. <see cref="Kendo.Mvc.UI.Chart"/>
        /// </value>
        public Chart<T> Chart { get; set; }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            // A null Color makes the comparison false, so no "color" key is written.
            if (Color?.HasValue() == true)
            {
                result["color"] = Color;
            }

            // The default of a nullable enum is null, so this only skips a dash type that was
            // never set.
            if (this.DashType != default)
            {
                result["dashType"] = this.DashType.Serialize();
            }

            if (Opacity != null)
            {
                result["opacity"] = Opacity;
            }

            // Tooltip is created with this object and is never null. Its result is nested only
            // when it holds at least one option, so an unset tooltip adds no "tooltip" key.
            var tooltip = Tooltip.Serialize();
            if (tooltip.Any())
            {
                result["tooltip"] = tooltip;
            }

            if (Visible != null)
            {
                // Visible false is written and hides the crosshair; only null leaves the choice to
                // the client.
                result["visible"] = Visible;
            }

            // Width 0 counts as set and is written; there is no range check here.
            if (Width != null)
            {
                result["width"] = Width;
            }

            return result;
        }
    }
}
