using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Major grid line defaults for chart axes. Only options that were set become keys, and an
    /// untouched instance yields an empty dictionary.
    /// </summary>
    public class ChartAxisDefaultsMajorGridLinesSettings<T> where T : class
    {
        public Dictionary<string, object> Serialize() => SerializeSettings();

        /// <summary>
        /// Specifies the line color of the major grid lines.
        /// </summary>
        /// <value>
        /// The color of the major grid line. <see cref="System.String"/>
        /// </value>
        public string Color { get; set; }

        /// <summary>
        /// Specifies the style of the major grid lines.
        /// </summary>
        /// <value>
        /// The dash type of the major grid line. <see cref="Kendo.Mvc.UI.ChartDashType"/>
        /// </value>
        public ChartDashType? DashType { get; set; }

        /// <summary>
        /// Determines whether the major grid lines project from the axis into the plot area.
        /// </summary>
        /// <value>
        /// <c>true</c> if visible; otherwise, <c>false</c>. <see cref="System.Boolean"/>
        /// </value>
        public bool? Visible { get; set; }

        /// <summary>
        /// Specifies the width (in pixels) of the major grid lines.
        /// </summary>
        /// <value>
        /// The width of the major grid line. <see cref="System.Double"/>
        /// </value>
        public double? Width { get; set; }

        /// <summary>
        /// A value indicating how often major grid lines are rendered.
        /// <para />
        /// For instance, there are 8 months in the axis.
        /// By default, major grid lines will be rendered on every month.
        /// Setting <c><see cref="Step"/> = 2</c> would draw major grid lines on every second
        /// month (Jan, Mar, May, Jul etc.)
        /// </summary>
        /// <value>
        /// The step of the major grid line. <see cref="System.Double"/>
        /// </value>
        /// <seealso cref="Skip" />
        public double? Step { get; set; }

        /// <summary>
        /// A value indicating which major grid lines are skipped.
        /// <para />
        /// Date ranges for instance might contain N categories on the axis.
        /// Skip could be used to hide arbitrary category grid lines.
        /// </summary>
        /// <value>
        /// The skip of the major grid line. <see cref="System.Double"/>
        /// </value>
        public double? Skip { get; set; }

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

            // Visible false is written and turns the grid lines off; only null leaves the choice
            // to the client.
            if (Visible != null)
            {
                result["visible"] = Visible;
            }

            if (Width != null)
            {
                result["width"] = Width;
            }

            // Step and Skip are passed as given with no range check. Zero, negative or fractional
            // values reach the client unchanged.
            if (Step != null)
            {
                result["step"] = Step;
            }

            // Skip is written independently of Step; each is omitted only when null.
            if (Skip != null)
            {
                result["skip"] = Skip;
            }

            return result;
        }
    }
}
