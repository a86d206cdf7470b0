/*
 * Collects the context-menu-item children of a context menu's body tag and attaches itself to the
 * enclosing context-menu helper as its Body. Items add themselves through Add and are read back
 * through Body, which exposes InternalRef; the context-menu helper then serializes the collection
 * item by item.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("body", ParentTag = "context-menu")]
	[RestrictChildren("context-menu-item")]
    [SuppressTagRendering]
    public class PropertyGridContextMenuSettingsBodysTagHelper : TagHelperCollectionBase<PropertyGridContextMenuSettingsBodyTagHelper>
    {
        public IList<PropertyGridContextMenuSettingsBodyTagHelper> Body => InternalRef;

        public PropertyGridContextMenuSettingsBodysTagHelper()
            : base(new List<PropertyGridContextMenuSettingsBodyTagHelper>())
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// A second body tag under the same context menu replaces the first.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parent = typeof(PropertyGridContextMenuSettingsTagHelper);

            if (context.Items.ContainsKey(parent))
            {
                (context.Items[parent] as PropertyGridContextMenuSettingsTagHelper).Body = this;
            }
        }
    }
}
