/*
 * Describes one Sankey node: its id, color, opacity, padding, width and alignment, plus nested
 * label and offset settings. Serialize adds each scalar only when it is set. It nests label and
 * offset under their own keys only when their ToJson output has entries. Alignment is written in
 * its lowercase string form through the NodesAlign extension.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public class SankeyDataSettingsNode : JsonObject
    {
        public SankeyDataSettingsNode()
        {
            // Both nested objects exist from the start, so Serialize can call ToJson on them
            // directly; an unconfigured one adds no key.
            Label = new SankeyDataNodeLabelSettings();
            Offset = new SankeyDataNodeOffsetSettings();
        }

        public string Color { get; set; }
        
        public SankeyDataNodeLabelSettings Label { get; set; }
        
        public SankeyDataNodeOffsetSettings Offset { get; set; }
        
        public double? Opacity { get; set; }
        
        public double? Padding { get; set; }
        
        public double? Width { get; set; }
        
        public NodesAlign? Align { get; set; }
        
        /// <summary>
        /// Id is typed as object, so any non-null value, such as a number or a string, is stored
        /// under "id" as it is.
        /// </summary>
        public object Id { get; set; }
        
        protected override void Serialize(IDictionary<String, Object> json)
        {
            if (Color.HasValue())
            {
                json["color"] = Color;
            }

            // The label's own Serialize decides which of its entries exist; if it yields none,
            // "label" is left out.
            IDictionary<string, object> labelJson = Label.ToJson();

            if (labelJson.Any())
            {
                json["label"] = labelJson;
            }

            IDictionary<string, object> offsetJson = Offset.ToJson();

            if (offsetJson.Any())
            {
                json["offset"] = offsetJson;
            }

            if (Opacity != null)
            {
                json["opacity"] = Opacity;
            }

            if (Padding != null)
            {
                json["padding"] = Padding;
            }

            if (Width != null)
            {
                json["width"] = Width;
            }

            if (Align.HasValue)
            {
                // Align is written as a lowercase string; for example, NodesAlign.Stretch becomes
                // "stretch".
                json["align"] = Align.HasValue ? Align.Value.Serialize() : null;
            }

            if (Id != null)
            {
                json["id"] = Id;
            }
        }
    }
}
