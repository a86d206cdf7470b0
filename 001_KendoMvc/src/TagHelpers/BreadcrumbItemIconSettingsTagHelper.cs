/*
 * Binds a self-closing icon tag nested inside kendo-breadcrumb-item to an object that holds an
 * icon Name and Variant. While processing, the helper becomes the IconSettings of the enclosing
 * BreadcrumbItemTagHelper, which it looks up in the shared context items by that type. Serialize
 * exposes SerializeSettings, which emits only the values that were set.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Microsoft.Extensions.DependencyInjection;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("icon", ParentTag="kendo-breadcrumb-item", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class BreadcrumbItemIconSettingsTagHelper : TagHelperChildBase
    {
        
        public BreadcrumbItemIconSettingsTagHelper()
        {
        }

        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);
            base.Init(context);
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Awaiting the child content first lets any nested tag helpers run before the base
            // processing for this tag.
            await output.GetChildContentAsync();

            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentKey = typeof(BreadcrumbItemTagHelper);

            // Without a BreadcrumbItemTagHelper entry in the context items, nothing is assigned
            // and the icon settings are dropped.
            if (context.Items.ContainsKey(parentKey))
            {
                (context.Items[parentKey] as BreadcrumbItemTagHelper).IconSettings = this;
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
            
            if(Name?.HasValue() == true) 
            {
                result["name"] = Name;
            }

            // The nullable Variant goes through its Serialize extension only when it has a value,
            // so an unset variant leaves no "variant" key rather than a null one.
            if(Variant.HasValue) {
                result["variant"] = Variant.Serialize();
            }

            return result;
        }
    }
}
