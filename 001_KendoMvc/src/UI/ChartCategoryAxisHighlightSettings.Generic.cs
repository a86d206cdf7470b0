using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the highlight settings.
    /// </summary>
    public class ChartCategoryAxisHighlightSettings<T> where T : class
    {
        /// <summary>
        /// Serializes current instance into the specified <see cref="Dictionary"/> instance.
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Gets or sets the fill color.
        /// </summary>
        public string Color
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the fill opacity.
        /// </summary>
        /// <value>The opacity.</value>
        public double? Opacity
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the border settings.
        /// </summary>
        public ChartCategoryAxisHighlightBorderSettings<T> Border { get; } = new ChartCategoryAxisHighlightBorderSettings<T>();

        /// <summary>
        /// Gets or sets whether the highlight is visible.
        /// </summary>
        public bool? Visible
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the chart instance so it can be
        /// used further in the fluent calls.
        /// </summary>
        public Chart<T> Chart
        {
            get;
            set;
        }

        /// <summary>
        /// Only values that were set are written, so the browser-side chart keeps its own defaults
        /// for the rest.
        /// </summary>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            //serialize border.
            var border = Border.Serialize();

            // Border is always created, so an empty border map is left out rather than written as
            // an empty object.
            if (border.Any())
            {
                result["border"] = border;
            }

            //serialize color

            var color = Color;

            // A null colour, and any colour HasValue rejects, adds no colour key.
            if (color?.HasValue() == true)
            {
                result["color"] = Color;
            }

            //serialize opacity

            if (Opacity.HasValue)
            {
                result["opacity"] = Opacity;
            }

            //serialize visible

            if (Visible.HasValue)
            {
                // Only null is skipped here, so an explicit false is written and hides the
                // highlight.
                result["visible"] = Visible;
            }

            return result;
        }
    }
}
