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
    /// Defines the TagHelper which configures the major grid lines of the chart x axis.
    /// </summary>
    public partial class ChartXAxisMajorGridLinesSettingsTagHelper
    {
        /// <summary>
        /// The color of the grid lines.
        /// </summary>
        /// <remarks>
        /// Defaults to: `"#aaa"`
        /// </remarks>
        public string Color { get; set; }

        /// <summary>
        /// The dash type of the grid lines.
        /// </summary>
        /// <remarks>
        /// Defaults to: undefined
        /// </remarks>
        public DashType? DashType { get; set; }

        /// <summary>
        /// If set to `false`, will hide the grid lines.
        /// </summary>
        /// <remarks>
        /// Defaults to: `true`
        /// </remarks>
        public bool? Visible { get; set; }

        /// <summary>
        /// The width of the grid lines in pixels.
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
            // Each key is added only for a property that was set. An untouched grid-lines tag
            // therefore produces an empty dictionary.
            Dictionary<string, object> settings = new Dictionary<string, object>();

            if (Color?.HasValue() == true)
            {
                settings["color"] = this.Color;
            }
            // The dash type is turned into its client form through Serialize.
            if (DashType.HasValue)
            {
                settings["dashType"] = this.DashType.Serialize();
            }
            // An explicit false hides the grid lines; only a null leaves the key out.
            if (Visible.HasValue)
            {
                settings["visible"] = this.Visible;
            }
            if (Width.HasValue)
            {
                settings["width"] = this.Width;
            }
            // Step and Skip are passed through as doubles with no range check. A fractional or
            // negative value reaches the client unchanged.
            if (Step.HasValue)
            {
                settings["step"] = this.Step;
            }
            // Skip is written whenever it has a value, including zero.
            if (Skip.HasValue)
            {
                settings["skip"] = this.Skip;
            }

            return settings;
        }
    }
}
