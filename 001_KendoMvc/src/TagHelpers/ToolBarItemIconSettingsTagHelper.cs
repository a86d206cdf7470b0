/*
 * Reads an icon name and variant from a self-closing icon element inside a toolbar item and passes
 * them to that item. During Init the helper registers itself in the shared context, attaches
 * itself to the enclosing ToolBarItemTagHelper, and later turns its two settings into a dictionary
 * that Serialize returns.
 */
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System;
using System.Collections.Generic;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("icon", ParentTag = "item", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ToolBarItemIconSettingsTagHelper : TagHelperChildBase
    {

        public ToolBarItemIconSettingsTagHelper()
        {
        }

        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);
            base.Init(context);
        }

        public async override System.Threading.Tasks.Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await output.GetChildContentAsync();

            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var key = typeof(ToolBarItemTagHelper);
            // The parent item is looked up by its type key, and if no item helper is stored there,
            // the icon stays unattached.
            if (context.Items.ContainsKey(key))
            {
                (context.Items[key] as ToolBarItemTagHelper).IconSettings = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public string Name { get; set; }

        public IconVariant? Variant { get; set; }


        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

    			// A null Name makes the null-conditional yield null, which is not true, so no key
    			// is added. An icon with neither setting serializes to an empty dictionary.
    			if (Name?.HasValue() == true)
			{
				result["name"] = Name;
			}
			 if (Variant.HasValue) { result["variant"] = Variant.Serialize(); }
			
            return result;
        }
    }
}
