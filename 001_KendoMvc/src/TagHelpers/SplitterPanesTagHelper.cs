/*
 * Collects the pane children of a splitter tag and hands the collection to the enclosing
 * SplitterTagHelper, which serializes each pane into its panes setting. The base processing runs
 * first, and only then are the pane children executed by GetChildContentAsync. Their rendered
 * markup is passed through as this tag's content, with no wrapping element of its own.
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
    /// The panes of a Splitter tag.
    /// </summary>
    [HtmlTargetElement("panes", ParentTag = "kendo-splitter")]
    [RestrictChildren("pane")]
    public class SplitterPanesTagHelper : TagHelperCollectionBase<SplitterPaneTagHelper>
    {
        public SplitterPanesTagHelper() : base(new List<SplitterPaneTagHelper>())
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
            output.Content.SetHtmlContent(await output.GetChildContentAsync());
            // Only the panes are rendered, without an element of their own.
            output.TagName = null;
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(SplitterTagHelper);

            // If no splitter is registered under its type in context.Items, the panes are not
            // attached to anything and nothing reports it.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as SplitterTagHelper).Panes = this;
            }
        }

        public IList<SplitterPaneTagHelper> Items { get => InternalRef; }
    }
}
