using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The items of an app bar tag; each appbar-item tag joins the app bar.
    /// </summary>
    [HtmlTargetElement("appbar-items", ParentTag = "kendo-appbar")]
    [RestrictChildren("appbar-item")]
    [SuppressTagRendering]
    public class AppBarItemsTagHelper : TagHelperChildBase
    {
        protected override void AddSelfToParent(TagHelperContext context)
        {
        }
    }
}
