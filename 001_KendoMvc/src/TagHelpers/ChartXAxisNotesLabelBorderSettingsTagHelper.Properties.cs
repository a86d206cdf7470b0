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
    /// Defines the TagHelper which configures the notes border of the chart x axis.
    /// </summary>
    public partial class ChartXAxisNotesLabelBorderSettingsTagHelper
    {
        /// <summary>
        /// The note border color.
        /// </summary>
        /// <remarks>
        /// Defaults to: `undefined`
        /// </remarks>
        public string Color { get; set; }

        /// <summary>
        /// The note border dash type.
        /// </summary>
        /// <remarks>
        /// Defaults to: `"solid"`
        /// </remarks>
        public DashType? DashType { get; set; }

        /// <summary>
        /// The note border width in pixels.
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
            // Keys are added only for properties that were set, so an untouched border produces an
            // empty dictionary.
            Dictionary<string, object> settings = new Dictionary<string, object>();

            if (Color?.HasValue() == true)
            {
                settings["color"] = this.Color;
            }
            // The dash type is converted through Serialize. When it is unset, the key is omitted
            // and the client default applies.
            if (DashType.HasValue)
            {
                settings["dashType"] = this.DashType.Serialize();
            }
            // Width is sent as given, with no range check, and zero counts as set.
            if (Width.HasValue)
            {
                settings["width"] = this.Width;
            }

            return settings;
        }
    }
}
