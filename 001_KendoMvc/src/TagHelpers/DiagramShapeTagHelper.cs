/*
 * Turns one shape element inside shapes into a shape dictionary for the diagram. Each shape adds
 * itself to the enclosing shapes collection, whose Serialize maps its items in list order. The
 * shape's own Serialize writes the position, size and look attributes that were set. It then adds
 * the content, the connector list, connector defaults, center and accessibility from its children.
 * A shape with nothing set serializes to an empty dictionary but still takes a slot in the shapes
 * list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// A shape of the diagram (&lt;shape&gt; in &lt;shapes&gt;) with its content, connectors and other children.
    /// </summary>
    [HtmlTargetElement("shape", ParentTag = "shapes", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("content", "connectors", "connector-defaults", "center", "accessibility")]
    [SuppressTagRendering]
    public class DiagramShapeTagHelper : TagHelperCollectionItemBase
    {
        [HtmlAttributeNotBound]
        public DiagramShapeContentSettingsTagHelper Content { get; set; }

        /// <summary>
        /// Holds the connectors collection; Serialize walks its Connectors list, not this helper.
        /// </summary>
        [HtmlAttributeNotBound]
        public DiagramShapeConnectorsTagHelper Connectors { get; set; }

        [HtmlAttributeNotBound]
        public DiagramShapeConnectorDefaultsSettingsTagHelper ConnectorDefaults { get; set; }

        [HtmlAttributeNotBound]
        public DiagramShapeCenterSettingsTagHelper Center { get; set; }

        [HtmlAttributeNotBound]
        public DiagramShapeAccessibilitySettingsTagHelper Accessibility { get; set; }

        public string Id { get; set; }

        public string Type { get; set; }

        public string Path { get; set; }

        public double? X { get; set; }

        public double? Y { get; set; }

        public double? Width { get; set; }

        public double? Height { get; set; }

        public string Fill { get; set; }

        public double? MinWidth { get; set; }

        public double? MinHeight { get; set; }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // Looked up by type; a shape with no registered shapes ancestor is not added.
            Type key = typeof(DiagramShapesTagHelper);
            if (context.Items.ContainsKey(key))
            {
                (context.Items[key] as DiagramShapesTagHelper).Add(this);
            }
        }

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            // Id is emitted as given; nothing here compares it with other shapes, so duplicate ids
            // pass through unchanged.
            if (Id.HasValue())
            {
                settings["id"] = Id;
            }
            if (Type.HasValue())
            {
                settings["type"] = Type;
            }
            if (Path.HasValue())
            {
                settings["path"] = Path;
            }
            // X and Y are written independently, so a shape may carry only one of them, e.g.
            // x="10" alone gives just "x": 10.
            if (X.HasValue)
            {
                settings["x"] = X;
            }
            if (Y.HasValue)
            {
                settings["y"] = Y;
            }
            if (Width.HasValue)
            {
                settings["width"] = Width;
            }
            if (Height.HasValue)
            {
                settings["height"] = Height;
            }
            if (Fill.HasValue())
            {
                settings["fill"] = Fill;
            }
            // MinWidth and MinHeight are passed through as given; no comparison with Width or
            // Height is made here.
            if (MinWidth.HasValue)
            {
                settings["minWidth"] = MinWidth;
            }
            if (MinHeight.HasValue)
            {
                settings["minHeight"] = MinHeight;
            }
            AddChild(settings, "content", Content?.Serialize());
            // Unlike the dictionary children, connectors serialize to a list with one dictionary
            // per connector. A connectors element with no items writes no key.
            if (Connectors != null && Connectors.Connectors.Any())
            {
                settings["connectors"] = Connectors.Connectors.Select(connector => connector.Serialize()).ToList();
            }
            AddChild(settings, "connectorDefaults", ConnectorDefaults?.Serialize());
            AddChild(settings, "center", Center?.Serialize());
            AddChild(settings, "accessibility", Accessibility?.Serialize());
            return settings;
        }

        /// <summary>
        /// Sets the key only for a non-null, non-empty child dictionary.
        /// </summary>
        private static void AddChild(Dictionary<string, object> settings, string key, IDictionary<string, object> child)
        {
            if (child != null && child.Any())
            {
                settings[key] = child;
            }
        }
    }
}
