/*
 * Carries the fill color and opacity for the connector-defaults tag of a diagram shape and
 * serializes them. The tag assigns itself to the Fill of the
 * DiagramShapeConnectorDefaultsSettingsTagHelper in context.Items. That parent uses this
 * dictionary only when its own fill attribute is absent.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using System.Threading.Tasks;

    using Microsoft.AspNetCore.Razor.TagHelpers;

    using Kendo.Mvc.Extensions;

    /// <summary>
    /// TagHelper that configures fill settings for diagramshapeconnectordefaults.
    /// </summary>
    [HtmlTargetElement("fill", ParentTag = "connector-defaults", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class DiagramShapeConnectorDefaultsFillSettingsTagHelper : TagHelperChildBase
    {
        public DiagramShapeConnectorDefaultsFillSettingsTagHelper()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// The parent is found by its type key, so the fill tag links only when a
        /// connector-defaults helper is present in context.Items.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentKey = typeof(DiagramShapeConnectorDefaultsSettingsTagHelper);

            if (context.Items.ContainsKey(parentKey))
            {
                (context.Items[parentKey] as DiagramShapeConnectorDefaultsSettingsTagHelper).Fill = this;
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
        /// Color is added only when it is non-null and HasValue() holds. Opacity is added whenever
        /// it has a value, so Opacity 0 with no color gives {"opacity": 0}.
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
