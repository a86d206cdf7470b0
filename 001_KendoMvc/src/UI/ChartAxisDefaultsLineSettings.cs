using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Axis line defaults. Only options that were set become keys, and an untouched instance yields
    /// an empty dictionary.
    /// </summary>
    public class ChartAxisDefaultsLineSettings<T> where T : class
    {
        public Dictionary<string, object> Serialize() => SerializeSettings();

        /// <summary>
        /// Specifies the line color of the axis.
        /// </summary>
        /// <value>
        /// The color of the axis line. <see cref="System.String"/>
        /// </value>
        public string Color { get; set; }

        /// <summary>
        /// Specifies the style of the axis line.
        /// </summary>
        /// <value>
        /// The dash type of the axis line. <see cref="Kendo.Mvc.UI.ChartDashType"/>
        /// </value>
        public ChartDashType? DashType { get; set; }

        /// <summary>
        /// Determines whether the axis line is visible.
        /// </summary>
        /// <value>
        /// <c>true</c> if visible; otherwise, <c>false</c>. <see cref="System.Boolean"/>
        /// </value>
        public bool? Visible { get; set; }

        /// <summary>
        /// Specifies the width (in pixels) of the axis line.
        /// </summary>
        /// <value>
        /// The width of the axis line. <see cref="System.Double"/>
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

            // Visible false is written as "visible": false and hides the line. That differs from
            // leaving it null, where the client's default applies.
            if (Visible != null)
            {
                result["visible"] = Visible;
            }

            // Width 0 counts as set and is written; only null is omitted.
            if (Width != null)
            {
                result["width"] = Width;
            }

            return result;
        }
    }
}
