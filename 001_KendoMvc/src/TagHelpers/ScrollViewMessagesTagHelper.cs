/*
 * Copies its three label attributes onto the Messages object of the enclosing scrollview tag
 * helper and renders nothing itself. That object is later serialized by the scrollview under
 * "messages".
 */
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The messages of a kendo-scrollview tag, as the HTML helper's Messages() sets them.
    /// </summary>
    [HtmlTargetElement("messages", ParentTag = "kendo-scrollview", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ScrollViewMessagesTagHelper : TagHelperChildBase
    {
        public string NextButtonLabel { get; set; }

        public string PagerLabel { get; set; }

        public string PreviousButtonLabel { get; set; }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // Unlike the other child tags, this one does not store itself on the parent; it writes
            // the values directly. Unset attributes are copied as null, replacing whatever the
            // object held before.
            if (context.Items.ContainsKey(typeof(ScrollViewTagHelper)))
            {
                var messages = (context.Items[typeof(ScrollViewTagHelper)] as ScrollViewTagHelper).Messages;
                messages.NextButtonLabel = NextButtonLabel;
                messages.PagerLabel = PagerLabel;
                messages.PreviousButtonLabel = PreviousButtonLabel;
            }
        }
    }
}
