/*
 * Holds the name and variant of an SVG icon written as a source-svg-icon child of kendo-citation,
 * and hands them to the parent citation for serialization. During initialization it attaches
 * itself to the CitationTagHelper found in the context items, which becomes its
 * SourceSVGIconSettings. SerializeSettings turns the two properties into the dictionary that the
 * parent places under sourceSVGIcon.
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

    [HtmlTargetElement("source-svg-icon", ParentTag = "kendo-citation", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class CitationSourceSVGIconSettingsTagHelper : TagHelperChildBase
    {
        public CitationSourceSVGIconSettingsTagHelper()
        {
        }

        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);
            base.Init(context);
        }
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Awaiting child content first lets any nested tag helpers run before the base
            // processing of this element.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }
        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type parentType = typeof(CitationTagHelper);
            // If no CitationTagHelper is stored under its type, for example when the element sits
            // outside kendo-citation, the settings are dropped without an error.
            if (context.Items.ContainsKey(parentType))
            {
            (context.Items[parentType] as CitationTagHelper).SourceSVGIconSettings = this;
            }
        }

        public Dictionary<string, object> Serialize() => SerializeSettings();

        public string Name { get; set; }

        public IconVariant? Variant { get; set; }

        /// <summary>
        /// Each key is added only when its property reports a value, so a tag with no attributes
        /// yields an empty dictionary, and the parent then omits sourceSVGIcon.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if (Name.HasValue()) result["name"] = Name;
            if (Variant.HasValue) result["variant"] = Variant.Serialize();

            return result;
        }
    }
}
