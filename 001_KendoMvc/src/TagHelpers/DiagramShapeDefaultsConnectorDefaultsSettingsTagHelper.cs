/*
 * Turns the connector-defaults element inside shape-defaults into the connectorDefaults dictionary
 * for the diagram's shapes. AddSelfToParent hands this instance to the enclosing shape-defaults
 * helper, and that helper's Serialize calls this Serialize. It writes width, height, offset and a
 * nested fill only when they were given.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// &lt;connector-defaults&gt; in &lt;shape-defaults&gt;: the defaults of every shape's connectors,
    /// with their &lt;fill&gt;.
    /// </summary>
    [HtmlTargetElement("connector-defaults", ParentTag = "shape-defaults", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("fill")]
    [SuppressTagRendering]
    public class DiagramShapeDefaultsConnectorDefaultsSettingsTagHelper : TagHelperChildBase
    {
        [HtmlAttributeNotBound]
        public DiagramShapeDefaultsConnectorDefaultsFillSettingsTagHelper Fill { get; set; }

        public double? Width { get; set; }

        public double? Height { get; set; }

        public double? Offset { get; set; }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // Found by type in context.Items; outside a registered shape-defaults element the
            // instance is attached to nothing.
            var parentKey = typeof(DiagramShapeDefaultsSettingsTagHelper);
            if (context.Items.ContainsKey(parentKey))
            {
                ((DiagramShapeDefaultsSettingsTagHelper)context.Items[parentKey]).ConnectorDefaults = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            if (Width.HasValue)
            {
                result["width"] = Width;
            }
            if (Height.HasValue)
            {
                result["height"] = Height;
            }
            // Fill is null when nothing assigned it, and an empty fill dictionary is dropped too,
            // so the fill key appears only when it has entries.
            var fill = Fill?.Serialize();
            if (fill != null && fill.Any())
            {
                result["fill"] = fill;
            }
            if (Offset.HasValue)
            {
                result["offset"] = Offset;
            }

            return result;
        }
    }
}
