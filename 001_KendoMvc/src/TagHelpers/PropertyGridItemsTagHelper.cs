/*
 * Collects the property-grid-item tags written inside a kendo-propertygrid's items tag and hands
 * the collection to the enclosing PropertyGridTagHelper, which serializes each item in turn.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The items of a kendo-propertygrid, in order.
    /// </summary>
    [HtmlTargetElement("items", ParentTag = "kendo-propertygrid")]
    [RestrictChildren("property-grid-item")]
    [SuppressTagRendering]
    public class PropertyGridItemsTagHelper : TagHelperCollectionBase<PropertyGridItemTagHelper>
    {
        public PropertyGridItemsTagHelper() : base(new List<PropertyGridItemTagHelper>())
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Child tags run first, so each nested item can register here before base processing
            // continues.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // The parent is found under its type key in context.Items; without one, this
            // collection is not linked to any grid.
            if (context.Items.TryGetValue(typeof(PropertyGridTagHelper), out var parent))
            {
                (parent as PropertyGridTagHelper).Items = this;
            }
        }
    }
}
