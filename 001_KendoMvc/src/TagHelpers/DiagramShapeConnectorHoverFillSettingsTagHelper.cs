/*
 * Carries the fill color and opacity for the hover tag of a shape's connector and serializes them.
 * It assigns itself to the Fill of the DiagramShapeConnectorHoverSettingsTagHelper in
 * context.Items.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using System.Threading.Tasks;

    using Microsoft.AspNetCore.Razor.TagHelpers;

    using Kendo.Mvc.Extensions;

    /// <summary>
    /// TagHelper that configures fill settings for diagramshapeconnectorhover.
    /// </summary>
    [HtmlTargetElement("fill", ParentTag = "hover", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class DiagramShapeConnectorHoverFillSettingsTagHelper : TagHelperChildBase
    {
        public DiagramShapeConnectorHoverFillSettingsTagHelper()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// DiagramShapeConnectorDefaultsHoverFillSettingsTagHelper matches the same
        /// fill-inside-hover tag. Checking this type key means this instance links only when a
        /// connector hover helper is present.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentKey = typeof(DiagramShapeConnectorHoverSettingsTagHelper);

            if (context.Items.ContainsKey(parentKey))
            {
                (context.Items[parentKey] as DiagramShapeConnectorHoverSettingsTagHelper).Fill = this;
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
        /// Gets or sets the opacity.
        /// </summary>
        public double? Opacity { get; set; }

        /// <summary>
        /// Color is written only when it is non-null and HasValue() is true, while Opacity needs
        /// only a value. So Opacity 0 is kept: {"opacity": 0}.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if (Color?.HasValue() == true)
            {
                result["color"] = Color;
            }

            if (Opacity.HasValue)
            {
                result["opacity"] = Opacity;
            }

            return result;
        }
    }
}
