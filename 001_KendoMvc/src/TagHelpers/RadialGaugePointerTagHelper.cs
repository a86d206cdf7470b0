/*
 * Describes one pointer of a kendo-radialgauge. The tag adds itself to the enclosing pointers
 * collection, and Serialize later returns a dictionary of just the attributes that were set, which
 * the gauge places in its pointer list.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// One pointer of a radial gauge, inside pointers. Only the options that are set are written.
    /// </summary>
    [HtmlTargetElement("pointer", ParentTag = "pointers", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class RadialGaugePointerTagHelper : TagHelperCollectionItemBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(RadialGaugePointersTagHelper);

            // With no pointers tag in context.Items, the pointer is not added anywhere.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as RadialGaugePointersTagHelper).Add(this);
            }
        }

        public double? Value { get; set; }

        public string Color { get; set; }

        public double? Opacity { get; set; }

        public double? Length { get; set; }

        public Dictionary<string, object> Serialize()
        {
            // A pointer with no attributes yields an empty dictionary but is still kept, so it
            // appears as an empty object in the gauge's list; e.g. value="40" color="red" gives {
            // value: 40, color: "red" }.
            var result = new Dictionary<string, object>();

            if (Value.HasValue)
            {
                result["value"] = Value;
            }

            if (Color.HasValue())
            {
                result["color"] = Color;
            }

            if (Opacity.HasValue)
            {
                result["opacity"] = Opacity;
            }

            if (Length.HasValue)
            {
                result["length"] = Length;
            }

            return result;
        }
    }
}
