/*
 * Holds the focus-highlight options of Sankey nodes, which here consist only of a border.
 * Serialize writes "border" only when the border's own JSON has entries, so a border left
 * untouched adds no key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Settings set through SankeyNodesFocusHighlightSettingsBuilder; only what is set is written.
    /// </summary>
    public class SankeyNodesFocusHighlightSettings : JsonObject
    {
        public SankeyNodesFocusHighlightSettings()
        {
            // Created here so Serialize can call ToJson on it without a null check.
            Border = new SankeyNodesFocusHighlightBorderSettings();
        }

        public SankeyNodesFocusHighlightBorderSettings Border { get; set; }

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
