/*
 * Holds the pointer tags of a kendo-radialgauge and hands itself to the gauge as its Pointers,
 * where the entries are read back through the Pointers property.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The pointers of a radial gauge; each pointer tag adds one.
    /// </summary>
    [HtmlTargetElement("pointers", ParentTag = "kendo-radialgauge")]
    [RestrictChildren("pointer")]
    [SuppressTagRendering]
    public class RadialGaugePointersTagHelper : TagHelperCollectionBase<RadialGaugePointerTagHelper>
    {
        public RadialGaugePointersTagHelper() : base(new List<RadialGaugePointerTagHelper>()) { }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentTagType = typeof(RadialGaugeTagHelper);

            // When no gauge is in context.Items, the pointers are not attached.
            if (context.Items.ContainsKey(parentTagType))
            {
                (context.Items[parentTagType] as RadialGaugeTagHelper).Pointers = this;
            }
        }

        /// <summary>
        /// Returns InternalRef typed as a list; the gauge reads this property to serialize its
        /// pointers.
        /// </summary>
        public IList<RadialGaugePointerTagHelper> Pointers { get { return InternalRef; } }
    }
}
