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
    /// Defines the TagHelper which configures the notes icon border of the chart x axis.
    /// </summary>
    public partial class ChartXAxisNotesIconBorderSettingsTagHelper
    {
        /// <summary>
        /// The color of the note icon border.
        /// </summary>
        /// <remarks>
        /// Defaults to: `undefined`
        /// </remarks>
        public string Color { get; set; }

        /// <summary>
        /// The width of the note icon border in pixels.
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
            // Only a color or width that was set is written, so an unconfigured border serializes
            // to an empty dictionary.
            Dictionary<string, object> settings = new Dictionary<string, object>();

            if (Color?.HasValue() == true)
            {
                settings["color"] = this.Color;
            }
            // Width is sent as given, with no range check, and zero is still written.
            if (Width.HasValue)
            {
                settings["width"] = this.Width;
            }

            return settings;
        }
    }
}
