/*
 * Copies the LabelSuffix attribute of a messages tag onto the Messages settings of the enclosing
 * drop-down button.
 */
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The messages of a kendo-dropdownbutton tag, as the HTML helper's Messages() sets them.
    /// </summary>
    [HtmlTargetElement("messages", ParentTag = "kendo-dropdownbutton", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class DropDownButtonMessagesTagHelper : TagHelperChildBase
    {
        public string LabelSuffix { get; set; }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            if (context.Items.ContainsKey(typeof(DropDownButtonTagHelper)))
            {
                var messages = (context.Items[typeof(DropDownButtonTagHelper)] as DropDownButtonTagHelper).Messages;
                // Assigned even when the attribute is absent, so a null here overwrites any
                // earlier LabelSuffix; the button writes messages only when they serialize to
                // something.
                messages.LabelSuffix = LabelSuffix;
            }
        }
    }
}
