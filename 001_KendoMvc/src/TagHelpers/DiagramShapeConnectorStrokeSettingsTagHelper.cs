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
    [HtmlTargetElement("stroke", ParentTag = "connector", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class DiagramShapeConnectorStrokeSettingsTagHelper : TagHelperChildBase
    {       
        /// <summary>
        /// Creates a new instance of DiagramShapeConnectorStrokeSettingsTagHelper
        /// </summary>
        public DiagramShapeConnectorStrokeSettingsTagHelper()
        {
        }

        /// <summary>
        /// Executes the Kendo.Mvc.TagHelpers.DiagramShapeConnectorStrokeSettingsTagHelper.
        /// Asynchronously executes the Kendo.Mvc.TagHelpers.DiagramShapeConnectorStrokeSettingsTagHelper with the given context and output.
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
        /// Adds the instance of the Kendo.Mvc.TagHelpers.DiagramShapeConnectorStrokeSettingsTagHelper to the internal list of children.
        /// Overrides: Kendo.Mvc.TagHelpers.TagHelperChildBase.AddSelfToParent(Microsoft.AspNetCore.Razor.TagHelpers.TagHelperContext)
        /// </summary>
        /// <param name="context">
        /// Contains information associated with the current Microsoft.AspNetCore.Razor.TagHelpers.TagHelper.
        /// </param>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            // This binds straight to the connector. The hover stroke is a separate helper keyed on
            // the hover type, so setting one never overwrites the other. A repeated stroke element
            // here replaces the earlier one.
            var parentType = typeof(DiagramShapeConnectorTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as DiagramShapeConnectorTagHelper).Stroke = this;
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
        /// Each key appears only when its value was set, and a width of 0 counts as set. For
        /// example, color="#ffffff" width="1" yields { color: "#ffffff", width: 1 }.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings() {
            Dictionary<string, object> result = new Dictionary<string, object>();
            
            if (Color.HasValue())
            {
                result["color"] = Color;
            }
            if (DashType.HasValue)
            {
                // The dash type is converted through Serialize, so the enum itself never reaches
                // the dictionary.
                result["dashType"] = DashType.Serialize();
            }
            if (Width.HasValue)
            {
                result["width"] = Width;
            }
                 
            // When this is empty, the connector omits its stroke key.
            return result;
        }
    }
}
