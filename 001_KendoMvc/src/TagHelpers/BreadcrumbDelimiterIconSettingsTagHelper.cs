/*
 * Binds a self-closing delimiter-icon tag nested inside kendo-breadcrumb to an object that holds
 * an icon Name and Variant. While processing, the helper hands itself to the enclosing
 * BreadcrumbTagHelper by assigning itself to that parent's DelimiterIconSettings. The parent is
 * found in the shared context items under its type key. Serialize, through SerializeSettings,
 * later turns the two values into a dictionary that holds only the values that were set.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Microsoft.Extensions.DependencyInjection;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("delimiter-icon", ParentTag="kendo-breadcrumb", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class BreadcrumbDelimiterIconSettingsTagHelper : TagHelperChildBase
    {
        
        public BreadcrumbDelimiterIconSettingsTagHelper()
        {
        }

        public override void Init(TagHelperContext context)
        {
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

            // The parent is found only if it stored itself under its type key; with no such entry
            // this helper is attached nowhere and the call does nothing.
            if (context.Items.ContainsKey(parentKey))
            {
                (context.Items[parentKey] as BreadcrumbTagHelper).DelimiterIconSettings = this;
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
            
            // Name is added only when it is non-null and the HasValue extension accepts it. For
            // example, Name "chevron" with no Variant yields just {"name": "chevron"}, and neither
            // set yields an empty dictionary.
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
