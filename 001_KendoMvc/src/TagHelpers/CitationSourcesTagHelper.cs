/*
 * Collects the source children of a kendo-citation into a list and assigns itself to the
 * citation's Sources property. The child source tag helpers add themselves to this collection, and
 * CitationTagHelper later reads that list to build its sources array.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc.ViewEngines;
using Microsoft.Extensions.Options;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Rendering;
using Kendo.Mvc.UI;

namespace Kendo.Mvc.TagHelpers
{
    using Microsoft.AspNetCore.Razor.TagHelpers;

    [HtmlTargetElement("sources", ParentTag = "kendo-citation")]
    [RestrictChildren("source")]
    [SuppressTagRendering]
    public class CitationSourcesTagHelper : TagHelperCollectionBase<CitationSourceTagHelper>
    {
        /// <summary>
        /// Each instance starts with its own empty list, so sources from different citations are
        /// never mixed.
        /// </summary>
        public CitationSourcesTagHelper() : base(new List<CitationSourceTagHelper>())
        {
        }

        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);
            base.Init(context);
        }
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }
        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type parentType = typeof(CitationTagHelper);
            // The collection reaches the citation only when a CitationTagHelper is stored in the
            // context items under its type.
            if (context.Items.ContainsKey(parentType))
            {
            (context.Items[parentType] as CitationTagHelper).Sources = this;
            }
        }
       /// <summary>
       /// Exposes the underlying list directly, so the order of items is the order in which sources
       /// were added.
       /// </summary>
       public IList<CitationSourceTagHelper> Sources => InternalRef;
    }
}
