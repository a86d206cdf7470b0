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
    /// Defines the TagHelper which configures the minor ticks of the chart x axis.
    /// </summary>
    public partial class ChartXAxisMinorTicksSettingsTagHelper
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
        /// Defaults to: `2`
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
            // The keys and rules are the same as for the major ticks. Only the client-side
            // defaults differ, and those are not written here.
            Dictionary<string, object> settings = new Dictionary<string, object>();

            if (Color?.HasValue() == true)
            {
                settings["color"] = this.Color;
            }
            // Size is sent as given, with no range check, and zero still counts as set.
            if (Size.HasValue)
            {
                settings["size"] = this.Size;
            }
            // An explicit false hides the minor ticks; a null lets the client decide.
            if (Visible.HasValue)
            {
                settings["visible"] = this.Visible;
            }
            if (Width.HasValue)
            {
                settings["width"] = this.Width;
            }
            // Step and Skip are passed through unchanged as doubles, with no range check.
            if (Step.HasValue)
            {
                settings["step"] = this.Step;
            }
            if (Skip.HasValue)
            {
                settings["skip"] = this.Skip;
            }

            return settings;
        }
    }
}
