using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Per-side padding of the axis labels. Each side is independent, and a null side is omitted so
    /// the client's own value applies there.
    /// </summary>
    public class ChartAxisDefaultsLabelsPaddingSettings<T> where T : class
    {
        public Dictionary<string, object> Serialize() => SerializeSettings();

        /// <summary>
        /// Specifies the bottom padding (in pixels) of the axis labels.
        /// </summary>
        /// <value>
        /// The bottom padding of the axis labels. <see cref="System.Double"/>
        /// </value>
        public double? Bottom { get; set; }

        /// <summary>
        /// Specifies the left padding (in pixels) of the axis labels.
        /// </summary>
        /// <value>
        /// The left padding of the axis labels. <see cref="System.Double"/>
        /// </value>
        public double? Left { get; set; }

        /// <summary>
        /// Specifies the right padding (in pixels) of the axis labels.
        /// </summary>
        /// <value>
        /// The right padding of the axis labels. <see cref="System.Double"/>
        /// </value>
        public double? Right { get; set; }

        /// <summary>
        /// Specifies the top padding (in pixels) of the axis labels.
        /// </summary>
        /// <value>
        /// The top padding of the axis labels. <see cref="System.Double"/>
        /// </value>
        public double? Top { get; set; }

        /// <value>
        /// The chart instance. <see cref="Kendo.Mvc.UI.Chart"/>
        /// </value>
        public Chart<T> Chart { get; set; }

        /// <summary>
        /// Values are not range-checked, so negative padding goes to the client unchanged.
        /// </summary>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            // Zero counts as set. For example, Top = 0 alone gives { "top": 0 }.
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
