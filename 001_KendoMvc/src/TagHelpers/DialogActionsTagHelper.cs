/*
 * Holds the action children of a kendo-dialog's actions element and attaches itself as Actions on
 * the dialog helper. Items exposes the base class's InternalRef list, which starts as the empty
 * list passed to the base constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Rendering;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc.TagHelpers;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The action buttons of a Dialog tag.
    /// </summary>
    [HtmlTargetElement("actions", ParentTag = "kendo-dialog")]
    [RestrictChildren("action")]
    [SuppressTagRendering]
    public class DialogActionsTagHelper : TagHelperCollectionBase<DialogActionTagHelper>
    {
        public DialogActionsTagHelper() : base(new List<DialogActionTagHelper>())
        {
        }

        /// <summary>
        /// Only defers to the base processing.
        /// </summary>
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(DialogTagHelper);

            // Attached only inside a registered dialog; otherwise the actions reach no dialog.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as DialogTagHelper).Actions = this;
            }
        }

        public IList<DialogActionTagHelper> Items { get => InternalRef; }
    }
}
