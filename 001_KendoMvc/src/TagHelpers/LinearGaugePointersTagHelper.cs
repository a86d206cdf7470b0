/*
 * Collects the pointer tags of a linear gauge in a list and hands itself to the gauge tag, whose
 * settings then read the pointers from it.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The pointers of a linear gauge; each pointer tag adds one.
    /// </summary>
    [HtmlTargetElement("pointers", ParentTag = "kendo-lineargauge")]
    [RestrictChildren("pointer")]
    [SuppressTagRendering]
    public class LinearGaugePointersTagHelper : TagHelperCollectionBase<LinearGaugePointerTagHelper>
    {
        /// <summary>
        /// Each pointers tag starts with its own empty list.
        /// </summary>
        public LinearGaugePointersTagHelper() : base(new List<LinearGaugePointerTagHelper>()) { }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentTagType = typeof(LinearGaugeTagHelper);

            // Assigns rather than adds, so a second pointers tag inside the same gauge replaces
            // the first.
            if (context.Items.ContainsKey(parentTagType))
            {
                (context.Items[parentTagType] as LinearGaugeTagHelper).Pointers = this;
            }
        }

        public IList<LinearGaugePointerTagHelper> Pointers { get { return InternalRef; } }
    }
}
