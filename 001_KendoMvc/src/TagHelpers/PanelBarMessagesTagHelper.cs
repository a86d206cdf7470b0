/*
 * Copies the loading, request-failed and retry texts from a self-closing messages tag onto the
 * enclosing PanelBar's Messages object. Nothing is kept on this tag after that. All three values
 * are assigned even when unset, so an attribute that is left out stores null. A second messages
 * tag overwrites the first one's values.
 */
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The messages of a kendo-panelbar tag, as the HTML helper's Messages() sets them.
    /// </summary>
    [HtmlTargetElement("messages", ParentTag = "kendo-panelbar", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class PanelBarMessagesTagHelper : TagHelperChildBase
    {
        public string Loading { get; set; }

        public string RequestFailed { get; set; }

        public string Retry { get; set; }

        /// <summary>
        /// Acts only if a PanelBarTagHelper is registered in context.Items under its type;
        /// otherwise the texts are dropped.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            if (context.Items.ContainsKey(typeof(PanelBarTagHelper)))
            {
                var messages = (context.Items[typeof(PanelBarTagHelper)] as PanelBarTagHelper).Messages;
                messages.Loading = Loading;
                messages.RequestFailed = RequestFailed;
                messages.Retry = Retry;
            }
        }
    }
}
