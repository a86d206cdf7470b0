using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Defines the configuration options for the "hover" of Shape Connector.
    /// </summary>
    [RestrictChildren("fill", "stroke")]
    [HtmlTargetElement("hover", ParentTag = "connector", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class DiagramShapeConnectorHoverSettingsTagHelper : TagHelperChildBase
    {       
        /// <summary>
        /// Creates a new instance of DiagramShapeConnectorHoverSettingsTagHelper
        /// </summary>
        public DiagramShapeConnectorHoverSettingsTagHelper()
        {
        }

        /// <summary>
        /// Executes the Kendo.Mvc.TagHelpers.DiagramShapeConnectorHoverSettingsTagHelper.
        /// Asynchronously executes the Kendo.Mvc.TagHelpers.DiagramShapeConnectorHoverSettingsTagHelper with the given context and output.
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
        /// Adds the instance of the Kendo.Mvc.TagHelpers.DiagramShapeConnectorHoverSettingsTagHelper to the internal list of children.
        /// Overrides: Kendo.Mvc.TagHelpers.TagHelperChildBase.AddSelfToParent(Microsoft.AspNetCore.Razor.TagHelpers.TagHelperContext)
        /// </summary>
        /// <param name="context">
        /// Contains information associated with the current Microsoft.AspNetCore.Razor.TagHelpers.TagHelper.
        /// </param>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            // A hover only attaches to an enclosing connector. If no connector helper is
            // registered in context.Items, the element is dropped without any error.
            var parentType = typeof(DiagramShapeConnectorTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as DiagramShapeConnectorTagHelper).Hover = this;
            }
        }

        /// <summary>
        /// Serializes the configuration of the tag helper.
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, object> Serialize()
        {
            // The connector calls this and leaves out its hover key when the result is empty.
            return SerializeSettings();
        }

        /// <example>
        /// Fill configures the fill used for the hover.
        /// </example>
        /// <example>
        /// fill => fill.Color("red").Opacity(0.5)
        /// </example>
        /// <example>
        /// &lt;fill color="red" opacity="0.5" /&gt;
        /// </example>
        [HtmlAttributeName("fill")]
        public string FillValue { get; set; }

        /// <example>
        /// fill => fill.Color("red").Opacity(0.5)
        /// </example>
        /// <example>
        /// &lt;fill color="red" opacity="0.5" /&gt;
        /// </example>
        [HtmlAttributeNotBound]
        public DiagramShapeConnectorHoverFillSettingsTagHelper Fill
        {
            get; set;
        }

        /// <example>
        /// Stroke configures the stroke used for the hover.
        /// </example>
        /// <example>
        /// stroke => stroke.Color("red").Width(0.5)
        /// </example>
        /// <example>
        /// &lt;stroke color="red" width="0.5" /&gt;
        /// </example>
        [HtmlAttributeName("stroke")]
        public string StrokeValue { get; set; }

        /// <example>
        /// stroke => stroke.Color("red").Width(0.5)
        /// </example>
        /// <example>
        /// &lt;stroke color="red" width="0.5" /&gt;
        /// </example>
        [HtmlAttributeNotBound]
        public DiagramShapeConnectorHoverStrokeSettingsTagHelper Stroke
        {
            get; set;
        }

        /// <summary>
        /// Builds the client hover options. Fill and stroke are each written at most once. An
        /// attribute string takes precedence, and the nested element is then ignored even if it
        /// carries settings.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings() {
            Dictionary<string, object> result = new Dictionary<string, object>();

            if (FillValue.HasValue()) {
                result["fill"] = FillValue;
            } else if(Fill != null) { 
                var settings = Fill.Serialize();

                // A nested fill that set nothing is left out, so the client never gets an empty
                // fill object.
                if (settings.Any())
                {
                    result["fill"] = settings;
                }
            }

            // Stroke follows the same rule as fill: stroke="..." overrides any nested stroke
            // element, and the two are never merged.
            if (StrokeValue.HasValue()) {
                result["stroke"] = StrokeValue;
            } else if(Stroke != null) { 
                var settings = Stroke.Serialize();

                if (settings.Any())
                {
                    result["stroke"] = settings;
                }
            }

            // This is empty when neither fill nor stroke produced anything, and the connector
            // relies on that to skip the hover key.
            return result;
        }
    }
}
