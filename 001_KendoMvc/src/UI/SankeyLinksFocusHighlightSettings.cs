/*
 * Wraps only the focused-link border. Its ToJson output is nested under "border" when it has
 * entries; otherwise this Serialize adds nothing, and the links settings omit "focusHighlight".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Settings set through SankeyLinksFocusHighlightSettingsBuilder; only what is set is written.
    /// </summary>
    public class SankeyLinksFocusHighlightSettings : JsonObject
    {
        public SankeyLinksFocusHighlightSettings()
        {
            Border = new SankeyLinksFocusHighlightBorderSettings();
        }

        public SankeyLinksFocusHighlightBorderSettings Border { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            var borderJson = Border.ToJson();
            if (borderJson.Any())
            {
                json["border"] = borderJson;
            }
        }
    }
}
