using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Defines the configuration options for fill of the connector defaults.
    /// </summary>
    [HtmlTargetElement("fill", ParentTag = "connector-defaults", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class DiagramShapeDefaultsConnectorDefaultsFillSettingsTagHelper : TagHelperChildBase
    {       
        /// <summary>
        /// Creates a new instance of DiagramShapeDefaultsConnectorDefaultsFillSettingsTagHelper
        /// </summary>
        public DiagramShapeDefaultsConnectorDefaultsFillSettingsTagHelper()
        {
        }

        /// <summary>
        /// Executes the Kendo.Mvc.TagHelpers.DiagramShapeDefaultsConnectorDefaultsFillSettingsTagHelper.
        /// Asynchronously executes the Kendo.Mvc.TagHelpers.DiagramShapeDefaultsConnectorDefaultsFillSettingsTagHelper with the given context and output.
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
        /// Adds the instance of the Kendo.Mvc.TagHelpers.DiagramShapeDefaultsConnectorDefaultsFillSettingsTagHelper to the internal list of children.
        /// Overrides: Kendo.Mvc.TagHelpers.TagHelperChildBase.AddSelfToParent(Microsoft.AspNetCore.Razor.TagHelpers.TagHelperContext)
        /// </summary>
        /// <param name="context">
        /// Contains information associated with the current Microsoft.AspNetCore.Razor.TagHelpers.TagHelper.
        /// </param>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            // Attaches to the connector defaults' Fill by assignment, so a second fill element
            // there replaces the first. It is dropped when no connector defaults helper is in
            // context.
            var parentType = typeof(DiagramShapeDefaultsConnectorDefaultsSettingsTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as DiagramShapeDefaultsConnectorDefaultsSettingsTagHelper).Fill = this;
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
        /// Color specifies the background color of the shape container.
        /// </example>
        /// <example>
        /// Color("#ff0000")
        /// </example>
        /// <example>
        /// color="#ff0000"
        /// </example>
        public string Color { get; set; }

        /// <example>
        /// Opacity specifies the shape container opacity.
        /// </example>
        /// <example>
        /// Opacity(1)
        /// </example>
        /// <example>
        /// opacity="1"
        /// </example>
        public double? Opacity { get; set; }

        /// <summary>
        /// Color and opacity are written only when set. For example, color="#ff0000" opacity="0.5"
        /// yields { color: "#ff0000", opacity: 0.5 }. An opacity of 0 is still emitted, because
        /// only null is skipped.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings() {
            Dictionary<string, object> result = new Dictionary<string, object>();
            
            if (Color.HasValue())
            {
                result["color"] = Color;
            }
            if (Opacity.HasValue)
            {
                result["opacity"] = Opacity;
            }
                 
            // This is empty when neither value was set.
            return result;
        }
    }
}
