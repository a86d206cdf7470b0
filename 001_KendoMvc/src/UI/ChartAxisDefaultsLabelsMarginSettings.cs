using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Per-side margin of the axis labels. Only the sides that were set become keys, and an
    /// untouched instance yields an empty dictionary.
    /// </summary>
    public class ChartAxisDefaultsLabelsMarginSettings<T> where T : class
    {
        public Dictionary<string, object> Serialize() => SerializeSettings();

        /// <summary>
        /// Specifies the bottom margin (in pixels) of the axis labels.
        /// </summary>
        /// <value>
        /// The bottom margin of the axis labels. <see cref="System.Double"/>
        /// </value>
        public double? Bottom { get; set; }

        /// <summary>
        /// Specifies the left margin (in pixels) of the axis labels.
        /// </summary>
        /// <value>
        /// The left margin of the axis labels. <see cref="System.Double"/>
        /// </value>
        public double? Left { get; set; }

        /// <summary>
        /// Specifies the right margin (in pixels) of the axis labels.
        /// </summary>
        /// <value>
        /// The right margin of the axis labels. <see cref="System.Double"/>
        /// </value>
        public double? Right { get; set; }

        /// <summary>
        /// Specifies the top margin (in pixels) of the axis labels.
        /// </summary>
        /// <value>
        /// The top margin of the axis labels. <see cref="System.Double"/>
        /// </value>
        public double? Top { get; set; }

        /// <value>
        /// The chart instance. <see cref="Kendo.Mvc.UI.Chart"/>
        /// </value>
        public Chart<T> Chart { get; set; }

        /// <summary>
        /// Values are not range-checked, so negative margins go to the client unchanged.
        /// </summary>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            // Zero counts as set. For example, Left = 0 and Right = 4 give { "left": 0, "right": 4
            // } with no top or bottom key.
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
