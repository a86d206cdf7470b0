using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Major tick defaults for chart axes. Only options that were set become keys, and an untouched
    /// instance yields an empty dictionary.
    /// </summary>
    public class ChartAxisDefaultsMajorTicksSettings<T> where T : class
    {
        public Dictionary<string, object> Serialize() => SerializeSettings();

        /// <summary>
        /// Specifies the color of the major ticks.
        /// </summary>
        /// <value>
        /// The color of the major tick. <see cref="System.String"/>
        /// </value>
        public string Color { get; set; }

        /// <summary>
        /// Specifies the length (in pixels) of the major ticks.
        /// </summary>
        /// <value>
        /// The size of the major tick. <see cref="System.Double"/>
        /// </value>
        public double? Size { get; set; }

        /// <summary>
        /// Determines whether the major ticks are visible.
        /// </summary>
        /// <value>
        /// <c>true</c> if visible; otherwise, <c>false</c>. <see cref="System.Boolean"/>
        /// </value>
        public bool? Visible { get; set; }

        /// <summary>
        /// Specifies the width (in pixels) of the major ticks.
        /// </summary>
        /// <value>
        /// The width of the major tick. <see cref="System.Double"/>
        /// </value>
        public double? Width { get; set; }

        /// <summary>
        /// A value indicating how often major ticks are rendered.
        /// <para />
        /// For instance, there are 8 months in the axis.
        /// By default, major ticks will be rendered on every month.
        /// Setting <c>Step = 2</c> would draw major ticks on every second
        /// month (Jan, Mar, May, Jul etc.)
        /// </summary>
        /// <value>
        /// The step of the major tick. <see cref="System.Double"/>
        /// </value>
        /// <seealso cref="Skip" />
        public double? Step { get; set; }

        /// <summary>
        /// A value indicating which major ticks are skipped.
        /// <para />
        /// Date ranges for instance might contain N categories on the axis.
        /// Skip could be used to hide arbitrary category ticks.
        /// </summary>
        /// <value>
        /// The skip of the major tick. <see cref="System.Double"/>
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

            // Size 0 counts as set and is written; only null is omitted.
            if (Size != null)
            {
                result["size"] = Size;
            }

            // Visible false is written and hides the ticks; only null leaves the choice to the
            // client.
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
