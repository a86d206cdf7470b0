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
    /// Defines the TagHelper which configures the axis line of the chart x axis.
    /// </summary>
    public partial class ChartXAxisLineSettingsTagHelper
    {
        /// <summary>
        /// The color of the axis line.
        /// </summary>
        /// <remarks>
        /// Defaults to: `"#aaa"`
        /// </remarks>
        public string Color { get; set; }

        /// <summary>
        /// The dash type of the axis line.
        /// </summary>
        /// <remarks>
        /// Defaults to: undefined
        /// </remarks>
        public DashType? DashType { get; set; }

        /// <summary>
        /// If set to `false`, will hide the line.
        /// </summary>
        /// <remarks>
        /// Defaults to: `true`
        /// </remarks>
        public bool? Visible { get; set; }

        /// <summary>
        /// The width of the axis line in pixels.
        /// </summary>
        /// <remarks>
        /// Defaults to: `1`
        /// </remarks>
        public double? Width { get; set; }
        /// <summary>
        /// Serializes the settings.
        /// </summary>
        /// <returns></returns>
        internal Dictionary<string, object> SerializeSettings()
        {
            // The keys are the option names the client widget reads. Renaming one changes what the
            // browser receives.
            Dictionary<string, object> settings = new Dictionary<string, object>();

            // A color is written only when HasValue reports content, so null leaves the client
            // default in place.
            if (Color?.HasValue() == true)
            {
                settings["color"] = this.Color;
            }
            // DashType is converted through Serialize instead of being stored as the raw enum
            // value.
            if (DashType.HasValue)
            {
                settings["dashType"] = this.DashType.Serialize();
            }
            // Visible is a nullable bool, so false is sent explicitly to hide the line. Only an
            // unset value falls back to the client default.
            if (Visible.HasValue)
            {
                settings["visible"] = this.Visible;
            }
            // Width is sent as given, with no range check, so zero or a negative value reaches the
            // client unchanged.
            if (Width.HasValue)
            {
                settings["width"] = this.Width;
            }

            return settings;
        }
    }
}
