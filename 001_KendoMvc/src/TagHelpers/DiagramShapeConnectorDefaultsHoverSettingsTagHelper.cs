/*
 * Collects the hover appearance of a shape's connector defaults and serializes it into a
 * dictionary. The hover tag registers as Hover on the
 * DiagramShapeConnectorDefaultsSettingsTagHelper in context.Items. Its fill and stroke child tags
 * attach to it as Fill and Stroke. Fill and stroke can each be given either as a plain attribute
 * string or as a child tag with its own settings, and SerializeSettings writes one or the other
 * under the same key.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    using Microsoft.AspNetCore.Razor.TagHelpers;

    using Kendo.Mvc.Extensions;

    /// <summary>
    /// TagHelper that configures hover settings for diagramshapeconnectordefaults.
    /// </summary>
    [HtmlTargetElement("hover", ParentTag = "connector-defaults", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("fill", "stroke")]
    [SuppressTagRendering]
    public class DiagramShapeConnectorDefaultsHoverSettingsTagHelper : TagHelperChildBase
    {
        public DiagramShapeConnectorDefaultsHoverSettingsTagHelper()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Linking happens only when a connector-defaults helper is stored in context.Items under
        /// its type key.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentKey = typeof(DiagramShapeConnectorDefaultsSettingsTagHelper);

            if (context.Items.ContainsKey(parentKey))
            {
                (context.Items[parentKey] as DiagramShapeConnectorDefaultsSettingsTagHelper).Hover = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Gets or sets the fill value.
        /// </summary>
        [HtmlAttributeName("fill")]
        public string FillValue { get; set; }
        /// <summary>
        /// Gets or sets the fill.
        /// </summary>
        [HtmlAttributeNotBound]
        public DiagramShapeConnectorDefaultsHoverFillSettingsTagHelper Fill { get; set; }
        /// <summary>
        /// Gets or sets the stroke value.
        /// </summary>
        [HtmlAttributeName("stroke")]
        public string StrokeValue { get; set; }
        /// <summary>
        /// Gets or sets the stroke.
        /// </summary>
        [HtmlAttributeNotBound]
        public DiagramShapeConnectorDefaultsHoverStrokeSettingsTagHelper Stroke { get; set; }

        /// <summary>
        /// Only set values reach the result. With no attributes and no children the dictionary is
        /// empty, and the connector-defaults parent then skips the hover key.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            // The attribute string wins over the child tag. fill="red" together with a fill child
            // gives result["fill"] = "red", and the child's color and opacity are not used.
            if (FillValue?.HasValue() == true)
            {
                result["fill"] = FillValue;
            }
            else if (Fill != null)
            {
                var serialized = Fill.Serialize();
                // A child tag with nothing set serializes to an empty dictionary and is dropped,
                // so no empty fill object is written.
                if (serialized.Any())
                {
                    result["fill"] = serialized;
                }
            }

            // Stroke follows the same attribute-first order as fill.
            if (StrokeValue?.HasValue() == true)
            {
                result["stroke"] = StrokeValue;
            }
            else if (Stroke != null)
            {
                var serialized = Stroke.Serialize();
                if (serialized.Any())
                {
                    result["stroke"] = serialized;
                }
            }

            return result;
        }
    }
}
