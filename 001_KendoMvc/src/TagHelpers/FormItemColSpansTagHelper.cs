using System.Collections.Generic;
using System.Threading.Tasks;

using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Razor.TagHelpers;


namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Tag helper for the colSpan settings of the Form Item
    /// </summary>
    [HtmlTargetElement("col-spans", ParentTag = "form-item")]
    [RestrictChildren("col-span")]
    [SuppressTagRendering]
    public class FormItemColSpansTagHelper : TagHelperCollectionBase<FormItemColSpanTagHelper>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FormItemColSpansTagHelper"/> class.
        /// </summary>
        public FormItemColSpansTagHelper() : base(new List<FormItemColSpanTagHelper>()) { }
        /// <summary>
        /// Processes the element.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="output">The output.</param>
        /// <returns>Task</returns>
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Adds this instance to the parent.
        /// </summary>
        /// <param name="context">The context.</param>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var containerType = typeof(FormItemTagHelper);

            // The form item is found by its type in context.Items. A col-spans outside one is
            // ignored.
            if (context.Items.ContainsKey(containerType))
            {
                var container = context.Items[containerType] as FormItemTagHelper;

                // The collection is stored in the item's ColSpan property. It replaces any earlier
                // col-spans under the same item, so only the last one counts.
                container.ColSpan = this;
            }
        }

        /// <summary>
        /// Gets the InternalRef property from TagHelperCollectionBase<FormItemColSpanTagHelper>.
        /// </summary>
        /// <value>The col span.</value>
        public IList<FormItemColSpanTagHelper> ColSpan
        {
            // FormItemColSpanTagHelper appends each col-span tag to this list.
            get { return InternalRef; }
        }
    }
}
