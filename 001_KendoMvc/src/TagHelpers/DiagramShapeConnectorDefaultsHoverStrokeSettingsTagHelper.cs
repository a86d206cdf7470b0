/*
 * Holds the stroke color, dash type and width for the hover state of a shape's connector defaults
 * and serializes them. The stroke tag registers as Stroke on the
 * DiagramShapeConnectorDefaultsHoverSettingsTagHelper in context.Items. It is used there only when
 * that hover tag has no stroke attribute.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using System.Threading.Tasks;

    using Microsoft.AspNetCore.Razor.TagHelpers;

    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI;

    /// <summary>
    /// TagHelper that configures stroke settings for diagramshapeconnectordefaultshover.
    /// </summary>
    [HtmlTargetElement("stroke", ParentTag = "hover", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class DiagramShapeConnectorDefaultsHoverStrokeSettingsTagHelper : TagHelperChildBase
    {
        public DiagramShapeConnectorDefaultsHoverStrokeSettingsTagHelper()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// The parent is looked up by type, so this helper links only to a connector-defaults hover
        /// helper present in context.Items.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentKey = typeof(DiagramShapeConnectorDefaultsHoverSettingsTagHelper);

            if (context.Items.ContainsKey(parentKey))
            {
                (context.Items[parentKey] as DiagramShapeConnectorDefaultsHoverSettingsTagHelper).Stroke = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Gets or sets the color.
        /// </summary>
        public string Color { get; set; }
        /// <summary>
        /// Gets or sets the dash type.
        /// </summary>
        public DiagramDashType? DashType { get; set; }
        /// <summary>
        /// Gets or sets the width.
        /// </summary>
        public double? Width { get; set; }

        /// <summary>
        /// Each key is added only when its value is set. Color "gray" and Width 1.5 yield {"color":
        /// "gray", "width": 1.5}. dashType appears only when DashType has a value, and it is
        /// converted with Serialize().
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if (Color?.HasValue() == true)
            {
                result["color"] = Color;
            }

            if (DashType.HasValue)
            {
                result["dashType"] = DashType.Serialize();
            }

            if (Width.HasValue)
            {
                result["width"] = Width;
            }

            return result;
        }
    }
}
