/*
 * Carries the name and variant of the citation's own SVG icon, declared as an svg-icon child
 * element. When the citation is in the context items, this instance becomes its SvgIconSettings.
 * The citation serializes it under svgIcon, but only when no svg-icon attribute string was given
 * on kendo-citation.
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

    [HtmlTargetElement("svg-icon", ParentTag = "kendo-citation", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class CitationSvgIconSettingsTagHelper : TagHelperChildBase
    {
        public CitationSvgIconSettingsTagHelper()
        {
        }

        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);
            base.Init(context);
        }
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Awaiting the child content before base processing keeps nested helpers ahead of this
            // element's own processing.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }
        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type parentType = typeof(CitationTagHelper);
            // Without a CitationTagHelper in context.Items, this element has no effect.
            if (context.Items.ContainsKey(parentType))
            {
            (context.Items[parentType] as CitationTagHelper).SvgIconSettings = this;
            }
        }

        public Dictionary<string, object> Serialize() => SerializeSettings();

        public string Name { get; set; }

        public IconVariant? Variant { get; set; }

        /// <summary>
        /// Returns an empty dictionary when neither property is set. CitationTagHelper checks Any()
        /// on the result and then leaves svgIcon out.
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
