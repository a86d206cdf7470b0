/*
 * Carries the fill color and opacity for a shape's connector tag and serializes them into a
 * dictionary. The fill tag assigns itself to the Fill of the DiagramShapeConnectorTagHelper found
 * in context.Items.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using System.Threading.Tasks;

    using Microsoft.AspNetCore.Razor.TagHelpers;

    using Kendo.Mvc.Extensions;

    /// <summary>
    /// TagHelper that configures fill settings for diagramshapeconnector.
    /// </summary>
    [HtmlTargetElement("fill", ParentTag = "connector", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class DiagramShapeConnectorFillSettingsTagHelper : TagHelperChildBase
    {
        public DiagramShapeConnectorFillSettingsTagHelper()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// The parent is looked up by type key, so nothing is linked when no connector helper is
        /// stored in context.Items.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentKey = typeof(DiagramShapeConnectorTagHelper);

            if (context.Items.ContainsKey(parentKey))
            {
                (context.Items[parentKey] as DiagramShapeConnectorTagHelper).Fill = this;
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
        /// Only set values are written. Color "red" and Opacity 0.5 give {"color": "red",
        /// "opacity": 0.5}, and with neither set the dictionary is empty.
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
