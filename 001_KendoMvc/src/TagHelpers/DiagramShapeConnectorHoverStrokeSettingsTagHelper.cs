using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Defines stroke settings.
    /// </summary>
    [HtmlTargetElement("stroke", ParentTag = "hover", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class DiagramShapeConnectorHoverStrokeSettingsTagHelper : TagHelperChildBase
    {       
        /// <summary>
        /// Creates a new instance of DiagramShapeConnectorHoverStrokeSettingsTagHelper
        /// </summary>
        public DiagramShapeConnectorHoverStrokeSettingsTagHelper()
        {
        }

        /// <summary>
        /// Executes the Kendo.Mvc.TagHelpers.DiagramShapeConnectorHoverStrokeSettingsTagHelper.
        /// Asynchronously executes the Kendo.Mvc.TagHelpers.DiagramShapeConnectorHoverStrokeSettingsTagHelper with the given context and output.
        /// Overrides: Microsoft.AspNetCore.Razor.TagHelpers.TagHelper.ProcessAsync(Microsoft.AspNetCore.Razor.TagHelpers.TagHelperContext, Microsoft.AspNetCore.Razor.TagHelpers.TagHelperOutput)
        /// </summary>
        /// <param name="context">
        /// Contains information associated with the current Microsoft.AspNetCore.Razor.TagHelpers.TagHelper.
        /// </param>
        /// <param name="output">
        /// A stateful Microsoft.AspNetCore.Razor.TagHelpers.TagHelperOutput that is used to generate an HTML element.
        /// </param>
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output) {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Adds the instance of the Kendo.Mvc.TagHelpers.DiagramShapeConnectorHoverStrokeSettingsTagHelper to the internal list of children.
        /// Overrides: Kendo.Mvc.TagHelpers.TagHelperChildBase.AddSelfToParent(Microsoft.AspNetCore.Razor.TagHelpers.TagHelperContext)
        /// </summary>
        /// <param name="context">
        /// Contains information associated with the current Microsoft.AspNetCore.Razor.TagHelpers.TagHelper.
        /// </param>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            // The "stroke" tag is also bound under "connector" by a different helper; this one
            // only attaches under "hover". It assigns rather than appends, so a second stroke
            // element under the same hover replaces the first.
            var parentType = typeof(DiagramShapeConnectorHoverSettingsTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as DiagramShapeConnectorHoverSettingsTagHelper).Stroke = this;
            }
        }

        /// <summary>
        /// Serializes the configuration of the tag helper.
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <example>
        /// Color specifies the color of stroke
        /// </example>
        /// <example>
        /// Color("red")
        /// </example>
        /// <example>
        /// color="red"
        /// </example>
        public string Color { get; set; }

        /// <example>
        /// DashType specifies the dash type used to draw dashed or dotted lines.
        /// </example>
        /// <example>
        /// DashType(ShapeStrokeDashType)
        /// </example>
        /// <example>
        /// dashType="DiagramDashType.Dash"
        /// </example>
        public DiagramDashType? DashType { get; set; }

        /// <example>
        /// Width specifies the stroke width (px) of the connector.
        /// </example>
        /// <example>
        /// Width(double)
        /// </example>
        /// <example>
        /// width="1"
        /// </example>
        public double? Width { get; set; }

        /// <summary>
        /// Only values that were set are written. A width of 0 is still emitted, because only null
        /// is skipped. For example, color="red" width="2" yields { color: "red", width: 2 } with no
        /// dashType key.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings() {
            Dictionary<string, object> result = new Dictionary<string, object>();
            
            if (Color.HasValue())
            {
                result["color"] = Color;
            }
            if (DashType.HasValue)
            {
                // The enum goes through Serialize instead of being stored raw, so the dictionary
                // holds the converted form rather than the .NET enum value.
                result["dashType"] = DashType.Serialize();
            }
            if (Width.HasValue)
            {
                result["width"] = Width;
            }
                 
            // An empty result makes the hover helper leave out its stroke key entirely.
            return result;
        }
    }
}
