/*
 * Collects breadcrumb item tags into a list and hands itself to the enclosing Breadcrumb tag,
 * which reads the list when it serializes its items option. Only kendo-breadcrumb-item children
 * are allowed, and the tag renders nothing itself.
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
    /// The items of a Breadcrumb tag.
    /// </summary>
    [HtmlTargetElement("breadcrumb-items", ParentTag = "kendo-breadcrumb")]
    [RestrictChildren("kendo-breadcrumb-item")]
    [SuppressTagRendering]
    public class BreadcrumbItemsTagHelper : TagHelperCollectionBase<BreadcrumbItemTagHelper>
    {
        public BreadcrumbItemsTagHelper() : base(new List<BreadcrumbItemTagHelper>())
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Assigns rather than appends, so with two breadcrumb-items blocks in one breadcrumb,
        /// whichever assigns last replaces the other.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(BreadcrumbTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as BreadcrumbTagHelper).Items = this;
            }
        }

        public IList<BreadcrumbItemTagHelper> Items { get => InternalRef; }
    }
}
