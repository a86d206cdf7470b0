/*
 * Collects the text overrides for the PromptBox placeholder and for the action button in its
 * normal and loading states from a messages element inside kendo-promptbox. It stores itself as
 * the enclosing PromptBoxTagHelper's Messages, found by type in context.Items, and turns the
 * strings that were supplied into a dictionary through Serialize.
 */
using Kendo.Mvc;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("messages", ParentTag = "kendo-promptbox", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public partial class PromptBoxMessagesSettingsTagHelper : TagHelperChildBase
    {
        public PromptBoxMessagesSettingsTagHelper() : base() {}

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(PromptBoxTagHelper);

            // When no kendo-promptbox entry exists in context.Items, the messages are not
            // attached.
            if (context.Items.ContainsKey(parentType))
            {
                var parent = (context.Items[parentType] as PromptBoxTagHelper);

                parent.Messages = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public String Placeholder { get; set; }
        public String ActionButton { get; set; }
        public String ActionButtonLoading { get; set; }
        /// <summary>
        /// The new modifier hides the base SerializeSettings. Each string is written only when
        /// HasValue is true, so a null string leaves its key out. For example, setting only
        /// placeholder gives a one-key dictionary.
        /// </summary>
        internal new Dictionary<string, object> SerializeSettings() {
            var result = new Dictionary<string, object>();

            if (Placeholder?.HasValue() == true) { result["placeholder"] = Placeholder; }
            if (ActionButton?.HasValue() == true) { result["actionButton"] = ActionButton; }
            if (ActionButtonLoading?.HasValue() == true) { result["actionButtonLoading"] = ActionButtonLoading; }
            return result;
        }
    }
}
