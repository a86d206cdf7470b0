/*
 * Collects the node options of a Sankey chart: three nested groups (focus highlight, labels and
 * offset) and three single values. The constructor creates the nested groups, and each is
 * serialized by its own ToJson. Serialize nests a group under its key only when that result has
 * entries, so empty groups leave no key. Padding, width and align are written only when they are
 * set; align goes through its Serialize extension.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Settings set through SankeyNodesSettingsBuilder; only what is set is written.
    /// </summary>
    public class SankeyNodesSettings : JsonObject
    {
        public SankeyNodesSettings()
        {
            // Created here so Serialize can call ToJson on each group without a null check;
            // Serialize expects these properties to stay non-null.
            FocusHighlight = new SankeyNodesFocusHighlightSettings();
            Labels = new SankeyNodesLabelsSettings();
            Offset = new SankeyNodesOffsetSettings();
        }

        public SankeyNodesFocusHighlightSettings FocusHighlight { get; set; }

        public SankeyNodesLabelsSettings Labels { get; set; }

        public SankeyNodesOffsetSettings Offset { get; set; }

        public double? Padding { get; set; }

        public double? Width { get; set; }

        public NodesAlign? Align { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            var focusHighlightJson = FocusHighlight.ToJson();
            if (focusHighlightJson.Any())
            {
                json["focusHighlight"] = focusHighlightJson;
            }
            var labelsJson = Labels.ToJson();
            if (labelsJson.Any())
            {
                json["labels"] = labelsJson;
            }
            var offsetJson = Offset.ToJson();
            if (offsetJson.Any())
            {
                json["offset"] = offsetJson;
            }
            if (Padding.HasValue)
            {
                json["padding"] = Padding;
            }
            if (Width.HasValue)
            {
                json["width"] = Width;
            }
            if (Align.HasValue)
            {
                json["align"] = Align.Value.Serialize();
            }
        }
    }
}
