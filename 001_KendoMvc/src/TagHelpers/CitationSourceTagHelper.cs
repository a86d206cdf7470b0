/*
 * Describes one citation source, with its url, title and description, as a source element nested
 * in sources. During initialization it appends itself to the CitationSourcesTagHelper found in the
 * context items, so sources are collected in markup order. When the parent citation serializes,
 * each source is turned into a small dictionary by SerializeSettings.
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

    [HtmlTargetElement("source", ParentTag = "sources", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class CitationSourceTagHelper : TagHelperCollectionItemBase
    {
        public CitationSourceTagHelper()
        {
        }

        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);
            base.Init(context);
        }
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Child content is awaited before base processing so that nested tag helpers have run
            // first.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }
        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type parentType = typeof(CitationSourcesTagHelper);
            // A source whose sources parent is not in the context is never added, and nothing
            // reports it.
            if (context.Items.ContainsKey(parentType))
            {
            (context.Items[parentType] as CitationSourcesTagHelper).Add(this);
            }
        }

        public Dictionary<string, object> Serialize() => SerializeSettings();

        public string Url { get; set; }

        public string Title { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Only the properties that report a value become keys. A source with only Url set gives {
        /// url }, and one with nothing set gives an empty dictionary that still appears as an item
        /// in the parent's sources array.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if (Url.HasValue()) result["url"] = Url;
            if (Title.HasValue()) result["title"] = Title;
            if (Description.HasValue()) result["description"] = Description;

            return result;
        }
    }
}
