using System;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.AspNetCore.Mvc.Rendering;
using System.Collections.Generic;
using Kendo.Mvc.UI;
using Kendo.Mvc.Extensions;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.AspNetCore.Html;
using System.Text.Encodings.Web;
using System.Linq;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Defines the TagHelper which configures the notes icon of the chart x axis.
    /// </summary>
    public partial class ChartXAxisNotesIconSettingsTagHelper
    {
        /// <summary>
        /// The note background.
        /// </summary>
        /// <remarks>
        /// Defaults to: `"undefined"`
        /// </remarks>
        public string Background { get; set; }

        /// <summary>
        /// Gets or sets the border.
        /// </summary>
        /// <value>
        /// The border.
        /// </value>
        [HtmlAttributeNotBound]
        public ChartXAxisNotesIconBorderSettingsTagHelper Border { get; set; }

        /// <summary>
        /// The size of the note icon (the width and height of the circle). Specified in pixels.
        /// </summary>
        /// <remarks>
        /// Defaults to: `undefined`
        /// </remarks>
        public double? Size { get; set; }

        /// <summary>
        /// The shape of the note icon.
        /// </summary>
        /// <remarks>
        /// Defaults to: `undefined`
        /// </remarks>
        public string Type { get; set; }

        /// <summary>
        /// If set to `false`, will hide the note icons.
        /// </summary>
        /// <remarks>
        /// Defaults to: `true`
        /// </remarks>
        public bool? Visible { get; set; }
        /// <summary>
        /// Serializes the settings.
        /// </summary>
        /// <returns></returns>
        internal Dictionary<string, object> SerializeSettings()
        {
            // Only properties that were set get a key; anything left out falls back to the
            // client's default.
            Dictionary<string, object> settings = new Dictionary<string, object>();

            if (Background?.HasValue() == true)
            {
                settings["background"] = this.Background;
            }
            if (Border != null)
            {
                // The nested border is serialized first, so it can be left out when it contributes
                // nothing.
                Dictionary<string, object> borderSettings = Border.Serialize();
                
                // An empty border dictionary is omitted rather than sent as an empty object.
                if (borderSettings.Any())
                {
                    settings["border"] = borderSettings;
                }                
            }
            if (Size.HasValue)
            {
                settings["size"] = this.Size;
            }
            // Type is passed through as a free string, with no check against a list of shapes.
            if (Type?.HasValue() == true)
            {
                settings["type"] = this.Type;
            }
            // Visible false is written explicitly to hide the icons; only null is omitted.
            if (Visible.HasValue)
            {
                settings["visible"] = this.Visible;
            }

            return settings;
        }
    }
}
