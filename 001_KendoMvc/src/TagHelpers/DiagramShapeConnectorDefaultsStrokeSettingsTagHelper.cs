/*
 * Holds the stroke color, dash type and width for a shape's connector defaults and serializes them
 * into a dictionary. The stroke tag sets itself as Stroke on the
 * DiagramShapeConnectorDefaultsSettingsTagHelper in context.Items. That parent nests the result
 * under "stroke" only when no stroke attribute string is set and the dictionary is not empty.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using System.Threading.Tasks;

    using Microsoft.AspNetCore.Razor.TagHelpers;

    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI;

    /// <summary>
    /// TagHelper that configures stroke settings for diagramshapeconnectordefaults.
    /// </summary>
    [HtmlTargetElement("stroke", ParentTag = "connector-defaults", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class DiagramShapeConnectorDefaultsStrokeSettingsTagHelper : TagHelperChildBase
    {
        public DiagramShapeConnectorDefaultsStrokeSettingsTagHelper()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Other stroke helpers target stroke under different parents. The type key checked here
        /// ties this one to the connector-defaults helper.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentKey = typeof(DiagramShapeConnectorDefaultsSettingsTagHelper);

            if (context.Items.ContainsKey(parentKey))
            {
                (context.Items[parentKey] as DiagramShapeConnectorDefaultsSettingsTagHelper).Stroke = this;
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
        /// Unset values are skipped, so DashType alone yields a single dashType entry holding its
        /// Serialize() result.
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
