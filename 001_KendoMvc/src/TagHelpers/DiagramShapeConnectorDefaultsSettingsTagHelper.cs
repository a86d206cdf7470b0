/*
 * Gathers the connector defaults of a diagram shape (size, offset, and fill, stroke and hover
 * appearance) and serializes them into one nested dictionary. The connector-defaults tag registers
 * as ConnectorDefaults on the DiagramShapeTagHelper in context.Items. Its hover, fill and stroke
 * child tags attach to it in turn, and the hover tag carries its own fill and stroke children.
 * Fill and stroke may come from an attribute string or from a child tag, and SerializeSettings
 * picks the attribute first. Child dictionaries that come back empty are left out.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    using Microsoft.AspNetCore.Razor.TagHelpers;

    using Kendo.Mvc.Extensions;

    /// <summary>
    /// TagHelper that configures connector settings for diagramshapedefaults.
    /// </summary>
    [HtmlTargetElement("connector-defaults", ParentTag = "shape", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("hover", "fill", "stroke")]
    [SuppressTagRendering]
    public class DiagramShapeConnectorDefaultsSettingsTagHelper : TagHelperChildBase
    {
        public DiagramShapeConnectorDefaultsSettingsTagHelper()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// No link is made unless a DiagramShapeTagHelper is present in context.Items under its
        /// type key.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentKey = typeof(DiagramShapeTagHelper);

            if (context.Items.ContainsKey(parentKey))
            {
                (context.Items[parentKey] as DiagramShapeTagHelper).ConnectorDefaults = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Gets or sets the width.
        /// </summary>
        public double? Width { get; set; }
        /// <summary>
        /// Gets or sets the height.
        /// </summary>
        public double? Height { get; set; }
        /// <summary>
        /// Gets or sets the hover.
        /// </summary>
        [HtmlAttributeNotBound]
        public DiagramShapeConnectorDefaultsHoverSettingsTagHelper Hover { get; set; }
        /// <summary>
        /// Gets or sets the fill value.
        /// </summary>
        [HtmlAttributeName("fill")]
        public string FillValue { get; set; }
        /// <summary>
        /// Gets or sets the fill.
        /// </summary>
        [HtmlAttributeNotBound]
        public DiagramShapeConnectorDefaultsFillSettingsTagHelper Fill { get; set; }
        /// <summary>
        /// Gets or sets the stroke value.
        /// </summary>
        [HtmlAttributeName("stroke")]
        public string StrokeValue { get; set; }
        /// <summary>
        /// Gets or sets the stroke.
        /// </summary>
        [HtmlAttributeNotBound]
        public DiagramShapeConnectorDefaultsStrokeSettingsTagHelper Stroke { get; set; }
        /// <summary>
        /// Gets or sets the offset.
        /// </summary>
        public double? Offset { get; set; }

        /// <summary>
        /// Only set values are written. Width 10, Height 10 and Offset 5 with nothing else set give
        /// {"width": 10, "height": 10, "offset": 5}.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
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

            // Hover is nested as a dictionary and dropped when it is empty, which is the case when
            // it has neither fill nor stroke set.
            if (Hover != null)
            {
                var serialized = Hover.Serialize();
                if (serialized.Any())
                {
                    result["hover"] = serialized;
                }
            }

            // A fill="red" attribute overrides a fill child, so the child's color and opacity
            // never reach the output.
            if (FillValue?.HasValue() == true)
            {
                result["fill"] = FillValue;
            }
            else if (Fill != null)
            {
                var serialized = Fill.Serialize();
                if (serialized.Any())
                {
                    result["fill"] = serialized;
                }
            }

            // The same attribute-first choice applies to stroke.
            if (StrokeValue?.HasValue() == true)
            {
                result["stroke"] = StrokeValue;
            }
            else if (Stroke != null)
            {
                var serialized = Stroke.Serialize();
                if (serialized.Any())
                {
                    result["stroke"] = serialized;
                }
            }

            if (Offset.HasValue)
            {
                result["offset"] = Offset;
            }

            return result;
        }
    }
}
