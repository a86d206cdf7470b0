using System.Threading.Tasks;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// One page of a scroll view tag: an element holding the tag's content.
    /// </summary>
    [HtmlTargetElement("scrollview-item", ParentTag = "kendo-scrollview")]
    public class ScrollViewItemTagHelper : TagHelper
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            output.Content.SetHtmlContent(await output.GetChildContentAsync());
            output.TagName = "div";
            output.TagMode = TagMode.StartTagAndEndTag;
            output.Attributes.SetAttribute("data-role", "page");
        }
    }
}
