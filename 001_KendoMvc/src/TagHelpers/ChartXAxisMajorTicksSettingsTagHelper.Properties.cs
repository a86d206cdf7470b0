using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.AspNetCore.Mvc.Rendering;
using System.Collections.Generic;
using Kendo.Mvc.UI;
using Kendo.Mvc.Extensions;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.AspNetCore.Html;
using System.Text.Encodings.Web;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Defines the TagHelper which configures the major ticks of the chart x axis.
    /// </summary>
    public partial class ChartXAxisMajorTicksSettingsTagHelper
    {
        /// <summary>
        /// The color of the ticks.
        /// </summary>
        /// <remarks>
        /// Defaults to: `"gray"`
        /// </remarks>
        public string Color { get; set; }

        /// <summary>
        /// The length of the tick in pixels.
        /// </summary>
        /// <remarks>
        /// Defaults to: `4`
        /// </remarks>
        public double? Size { get; set; }

        /// <summary>
        /// If set to `false`, will hide the ticks.
        /// </summary>
        /// <remarks>
        /// Defaults to: `true`
        /// </remarks>
        public bool? Visible { get; set; }

        /// <summary>
        /// The stroke width of the tick in pixels.
        /// </summary>
        /// <remarks>
        /// Defaults to: `1`
        /// </remarks>
        public double? Width { get; set; }

        /// <summary>
        /// The interval at which a line will be drawn.
        /// </summary>
        /// <remarks>
        /// Defaults to: `1`
        /// </remarks>
        public double? Step { get; set; }

        /// <summary>
        /// If set to a value that is larger than 0, the specified number of ticks will be skipped. For example, setting skip to `3` will result in every third tick being drawn.
        /// </summary>
        /// <remarks>
        /// Defaults to: `0`
        /// </remarks>
        public double? Skip { get; set; }
        /// <summary>
        /// Serializes the settings.
        /// </summary>
        /// <returns></returns>
        internal Dictionary<string, object> SerializeSettings()
        {
            // Only properties that were set get a key, so any key left out falls back to the
            // client's own default.
            Dictionary<string, object> settings = new Dictionary<string, object>();

            if (Color?.HasValue() == true)
            {
                settings["color"] = this.Color;
            }
            // Size is sent as given, with no range check. Zero is still written because only null
            // is skipped.
            if (Size.HasValue)
            {
                settings["size"] = this.Size;
            }
            // Visible false is sent explicitly; only null is omitted.
            if (Visible.HasValue)
            {
                settings["visible"] = this.Visible;
            }
            if (Width.HasValue)
            {
                settings["width"] = this.Width;
            }
            // Step and Skip reach the client unchanged, including fractional and negative values.
            if (Step.HasValue)
            {
                settings["step"] = this.Step;
            }
            // Skip is written even when it is zero, since only a missing value is skipped.
            if (Skip.HasValue)
            {
                settings["skip"] = this.Skip;
            }

            return settings;
        }
    }
}
