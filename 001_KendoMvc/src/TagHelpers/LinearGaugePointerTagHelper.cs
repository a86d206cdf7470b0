/*
 * Describes one pointer of a linear gauge. The pointer attaches itself to the enclosing pointers
 * tag found in the shared context items, and the gauge tag later calls Serialize to turn its
 * options into a dictionary.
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
    /// One pointer of a linear gauge, inside pointers. Only the options that are set are written.
    /// </summary>
    [HtmlTargetElement("pointer", ParentTag = "pointers", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class LinearGaugePointerTagHelper : TagHelperCollectionItemBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(LinearGaugePointersTagHelper);

            // The parent is looked up with its type as the key; a pointer outside a pointers tag
            // finds none and is dropped without error.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as LinearGaugePointersTagHelper).Add(this);
            }
        }

        public double? Value { get; set; }

        public string Color { get; set; }

        public double? Opacity { get; set; }

        public string Shape { get; set; }

        public double? Size { get; set; }

        public Dictionary<string, object> Serialize()
        {
            // Each unset option is left out; for example Value=40 and Shape="arrow" give {value:
            // 40, shape: "arrow"}, with no color, opacity or size keys.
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

            if (Shape.HasValue())
            {
                result["shape"] = Shape;
            }

            if (Size.HasValue)
            {
                result["size"] = Size;
            }

            return result;
        }
    }
}
