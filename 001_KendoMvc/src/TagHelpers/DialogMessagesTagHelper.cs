/*
 * Copies the close and prompt-input attributes of a messages tag written without an end tag onto
 * the Messages object of the enclosing dialog helper.
 */
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The messages of a kendo-dialog tag, as the HTML helper's Messages() sets them.
    /// </summary>
    [HtmlTargetElement("messages", ParentTag = "kendo-dialog", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class DialogMessagesTagHelper : TagHelperChildBase
    {
        public string Close { get; set; }

        public string PromptInput { get; set; }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            if (context.Items.ContainsKey(typeof(DialogTagHelper)))
            {
                var messages = (context.Items[typeof(DialogTagHelper)] as DialogTagHelper).Messages;
                // Both values are assigned unconditionally, so an attribute left out sets that
                // message to null.
                messages.Close = Close;
                messages.PromptInput = PromptInput;
            }
        }
    }
}
