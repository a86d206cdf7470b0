using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The items grouped under a property-grid-item (the properties of a nested object).
    /// </summary>
    [HtmlTargetElement("items", ParentTag = "property-grid-item")]
    [RestrictChildren("property-grid-item")]
    [SuppressTagRendering]
    public class PropertyGridNestedItemsTagHelper : PropertyGridItemsTagHelper
    {
        protected override void AddSelfToParent(TagHelperContext context)
        {
            if (context.Items.TryGetValue(typeof(PropertyGridItemTagHelper), out var item))
            {
                (item as PropertyGridItemTagHelper).Items = this;
            }
        }
    }
}
