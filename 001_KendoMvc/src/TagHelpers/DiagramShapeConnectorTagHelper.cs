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
    /// Defines the configuration options for each individual connector of the shape.
    /// </summary>
    [RestrictChildren("hover", "fill", "stroke")]
    [HtmlTargetElement("connector", ParentTag = "connectors", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class DiagramShapeConnectorTagHelper : TagHelperCollectionItemBase
    {
        /// <summary>
        /// Creates a new instance of DiagramShapeConnectorTagHelper
        /// </summary>
        public DiagramShapeConnectorTagHelper()
        {
        }

        /// <summary>
        /// Executes the Kendo.Mvc.TagHelpers.DiagramShapeConnectorTagHelper.
        /// Asynchronously executes the Kendo.Mvc.TagHelpers.DiagramShapeConnectorTagHelper with the given context and output.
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
        /// Adds the instance of the Kendo.Mvc.TagHelpers.DiagramShapeConnectorTagHelper to the internal list of children.
        /// Overrides: Kendo.Mvc.TagHelpers.TagHelperChildBase.AddSelfToParent(Microsoft.AspNetCore.Razor.TagHelpers.TagHelperContext)
        /// </summary>
        /// <param name="context">
        /// Contains information associated with the current Microsoft.AspNetCore.Razor.TagHelpers.TagHelper.
        /// </param>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            // Connectors form a collection, so each one is appended to the parent through Add
            // rather than assigned. This lets several connector elements coexist. Without a
            // connectors parent in context, the connector is discarded.
            var parentType = typeof(DiagramShapeConnectorsTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as DiagramShapeConnectorsTagHelper).Add(this);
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
        /// Description sets a text description of the connector that is exposed through the ARIA compatible help tooltip.
        /// </example>
        /// <example>
        /// Description("Top")
        /// </example>
        /// <example>
        /// description="Top"
        /// </example>
        public string Description { get; set; }

        /// <example>
        /// Name sets a name of the connector that is exposed through the ARIA compatible help tooltip.
        /// </example>
        /// <example>
        /// Name("Top")
        /// </example>
        /// <example>
        /// name="Top"
        /// </example>
        public string Position { get; set; }

        /// <example>
        /// Position sets the JavaScript function that positions the connector.
        /// </example>
        /// <example>
        /// Position("positionHandler")
        /// </example>
        /// <example>
        /// position="positionHandler"
        /// </example>
        public string Name { get; set; }

        /// <example>
        /// Width configures the width of the connector hot zone in pixels.
        /// </example>
        /// <example>
        /// Width(double)
        /// </example>
        /// <example>
        /// width="10"
        /// </example>
        public double? Width { get; set; }

        /// <example>
        /// Height configures the height of the connector hot zone in pixels.
        /// </example>
        /// <example>
        /// Height(double)
        /// </example>
        /// <example>
        /// height="10"
        /// </example>
        public double? Height { get; set; }

        /// <example>
        /// Hover configures the hover of the connector.
        /// </example>
        /// <example>
        /// hover.Fill(fill => fill.Color("red").Opacity(0.5))
        /// </example>
        [HtmlAttributeNotBound]
        public DiagramShapeConnectorHoverSettingsTagHelper Hover
        {
            get; set;
        }


        /// <example>
        /// Fill configures the fill.
        /// </example>
        /// <example>
        /// fill.Color("#ffffff").Opacity(0.5)
        /// </example>
        /// <example>
        /// fill="{  color: '#ffffff', opacity: 0.5 }";
        /// </example>
        [HtmlAttributeName("fill")]
        public string FillValue { get; set; }

        /// <example>
        /// fill.Color("#ffffff").Opacity(0.5)
        /// </example>
        /// <example>
        /// &lt;fill color="#ffffff" opacity="0.5" /&gt;
        /// </example>
        [HtmlAttributeNotBound]
        public DiagramShapeConnectorFillSettingsTagHelper Fill
        {
            get; set;
        }

        /// <example>
        /// Stroke configures the stroke.
        /// </example>
        /// <example>
        /// stroke.Color("#ffffff").Width(1)
        /// </example>
        /// <example>
        /// stroke="{  color: '#ffffff', width: 1 }";
        /// </example>
        [HtmlAttributeName("stroke")]
        public string StrokeValue { get; set; }

        /// <example>
        /// stroke.Color("#ffffff").Width(1)
        /// </example>
        /// <example>
        /// &lt;stroke color="#ffffff" width="1" /&gt;
        /// </example>
        [HtmlAttributeNotBound]
        public DiagramShapeConnectorStrokeSettingsTagHelper Stroke
        {
            get; set;
        }

        /// <example>
        /// Offset specifies the offset in pixels for connections to the connection point.
        /// </example>
        /// <example>
        /// Offset(1.5)
        /// </example>
        /// <example>
        /// offset="1.5"
        /// </example>
        public double? Offset { get; set; }

        /// <summary>
        /// Produces one client connector entry. Scalar keys are written only when set. Hover, fill
        /// and stroke become nested objects and are dropped when they come back empty.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings() {
            Dictionary<string, object> result = new Dictionary<string, object>();
            
            if (Description.HasValue())
            {
                result["description"] = Description;
            }
            if (Name.HasValue())
            {
                result["name"] = Name;
            }
            if (Position.HasValue())
            {
                // Position is passed through CreateHandler and sent as a handler rather than the
                // raw string.
                result["position"] = CreateHandler(Position);
            }
            if (Width.HasValue)
            {
                result["width"] = Width;
            }
            if (Height.HasValue)
            {
                result["height"] = Height;
            }

            // Hover has no attribute form, only the nested element, so no string precedence
            // applies here.
            if(Hover != null) { 
                var settings = Hover.Serialize();

                if (settings.Any())
                {
                    result["hover"] = settings;
                }
            }

            // An inline fill attribute replaces the nested fill element completely; the two are
            // never combined.
            if (FillValue.HasValue()) {
                result["fill"] = FillValue;
            } else if(Fill != null) { 
                var settings = Fill.Serialize();

                if (settings.Any())
                {
                    result["fill"] = settings;
                }
            }

            // Stroke uses the same precedence: the attribute string wins over the nested stroke
            // element.
            if (StrokeValue.HasValue()) {
                result["stroke"] = StrokeValue;
            } else if(Stroke != null) { 
                var settings = Stroke.Serialize();

                if (settings.Any())
                {
                    result["stroke"] = settings;
                }
            }

            // An offset of 0 is still written; only an unset offset is omitted.
            if (Offset.HasValue)
            {
                result["offset"] = Offset;
            }
                 
            return result;
        }
    }
}
