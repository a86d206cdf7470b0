/*
 * Copies the root title from a self-closing messages tag into the Messages settings of the
 * enclosing Breadcrumb. The Breadcrumb adds those messages to its options only when they serialize
 * to at least one entry.
 */
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The messages of a kendo-breadcrumb tag, as the HTML helper's Messages() sets them.
    /// </summary>
    [HtmlTargetElement("messages", ParentTag = "kendo-breadcrumb", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class BreadcrumbMessagesTagHelper : TagHelperChildBase
    {
        public string RootTitle { get; set; }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            if (context.Items.ContainsKey(typeof(BreadcrumbTagHelper)))
            {
                var messages = (context.Items[typeof(BreadcrumbTagHelper)] as BreadcrumbTagHelper).Messages;
                // Assigned even when RootTitle is null, which overwrites any value set earlier.
                messages.RootTitle = RootTitle;
            }
        }
    }
}
