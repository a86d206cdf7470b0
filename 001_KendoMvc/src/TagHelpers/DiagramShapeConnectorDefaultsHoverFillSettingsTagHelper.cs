/*
 * Carries the fill color and opacity for the hover tag of a shape's connector defaults and
 * serializes them into a dictionary. It assigns itself to the Fill of the
 * DiagramShapeConnectorDefaultsHoverSettingsTagHelper in context.Items. That parent nests it under
 * "fill" unless a fill attribute string is given.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using System.Threading.Tasks;

    using Microsoft.AspNetCore.Razor.TagHelpers;

    using Kendo.Mvc.Extensions;

    /// <summary>
    /// TagHelper that configures fill settings for diagramshapeconnectordefaultshover.
    /// </summary>
    [HtmlTargetElement("fill", ParentTag = "hover", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class DiagramShapeConnectorDefaultsHoverFillSettingsTagHelper : TagHelperChildBase
    {
        public DiagramShapeConnectorDefaultsHoverFillSettingsTagHelper()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// DiagramShapeConnectorHoverFillSettingsTagHelper also targets fill inside hover. The type
        /// key looked up here means this instance links only to a connector-defaults hover helper.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentKey = typeof(DiagramShapeConnectorDefaultsHoverSettingsTagHelper);

            if (context.Items.ContainsKey(parentKey))
            {
                (context.Items[parentKey] as DiagramShapeConnectorDefaultsHoverSettingsTagHelper).Fill = this;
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
        /// Unset values are left out, so an empty tag yields an empty dictionary, and the hover
        /// parent then writes no fill key.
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
