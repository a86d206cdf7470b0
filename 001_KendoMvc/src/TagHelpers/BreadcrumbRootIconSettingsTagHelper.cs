/*
 * Binds a self-closing root-icon tag nested inside kendo-breadcrumb to an object that holds an
 * icon Name and Variant. During processing, it assigns itself to RootIconSettings on the parent
 * BreadcrumbTagHelper found in the shared context items. Its delimiter counterpart targets the
 * same parent but fills DelimiterIconSettings, so the two coexist. SerializeSettings builds a
 * dictionary holding only the values that were set.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Microsoft.Extensions.DependencyInjection;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("root-icon", ParentTag="kendo-breadcrumb", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class BreadcrumbRootIconSettingsTagHelper : TagHelperChildBase
    {
        
        public BreadcrumbRootIconSettingsTagHelper()
        {
        }

        public override void Init(TagHelperContext context)
        {
            // The helper registers itself in the context before the base initialization runs.
            AddSelfToContext(context);
            base.Init(context);
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await output.GetChildContentAsync();

            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentKey = typeof(BreadcrumbTagHelper);

            // The parent must already be in the context items under its type key; otherwise the
            // root icon is not attached.
            if (context.Items.ContainsKey(parentKey))
            {
                (context.Items[parentKey] as BreadcrumbTagHelper).RootIconSettings = this;
            }
        }
        
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }
        
        /// <summary>
        /// A name of the Kendo UI icon.
        /// </summary>
        public string Name { get; set; }
        
        /// <summary>
        /// The feature-rich appearance of the icon.<br /><br />Supported values:<br />- Font icons: "none" (default), "solid", "outline".<br />- SVG icons: "flat" (default), "outline", "filled".
        /// </summary>
        public IconVariant? Variant { get; set; }

        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();
            
            // For example, Name "home" with Variant unset gives {"name": "home"}, and both set
            // adds a "variant" entry from the enum's Serialize extension.
            if(Name?.HasValue() == true) 
            {
                result["name"] = Name;
            }

            if(Variant.HasValue) {
                result["variant"] = Variant.Serialize();
            }

            return result;
        }
    }
}
