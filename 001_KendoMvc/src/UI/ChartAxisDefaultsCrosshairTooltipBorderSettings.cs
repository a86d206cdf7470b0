using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Border of the crosshair tooltip. The tooltip nests this under "border" only when at least
    /// one option here is set.
    /// </summary>
    public class ChartAxisDefaultsCrosshairTooltipBorderSettings<T> where T : class
    {
        public Dictionary<string, object> Serialize() => SerializeSettings();

        /// <summary>
        /// Specifies the color of the crosshair tooltip border.
        /// </summary>
        /// <value>
        /// The color of the crosshair tooltip border. <see cref="System.String"/>
        /// </value>
        public string Color { get; set; }

        /// <summary>
        /// Specifies the style of the crosshair tooltip border.
        /// </summary>
        /// <value>
        /// The dash type of the crosshair tooltip border. <see cref="Kendo.Mvc.UI.ChartDashType"/>
        /// </value>
        public ChartDashType? DashType { get; set; }

        /// <summary>
        /// Specifies the line width (in pixels) of the crosshair tooltip border.
        /// </summary>
        /// <value>
        /// The width of the crosshair tooltip border. <see cref="System.Double"/>
        /// </value>
        public double? Width { get; set; }

        /// <value>
        /// The chart instance. <see cref="Kendo.Mvc.UI.Chart"/>
        /// </value>
        public Chart<T> Chart { get; set; }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if (Color?.HasValue() == true)
            {
                result["color"] = Color;
            }

            // The comparison is against null, the default of ChartDashType?, so any chosen dash
            // type is written.
            if (this.DashType != default)
            {
                result["dashType"] = this.DashType.Serialize();
            }

            // Width 0 counts as set and is written; only null is left out.
            if (Width != null)
            {
                result["width"] = Width;
            }

            return result;
        }
    }
}
