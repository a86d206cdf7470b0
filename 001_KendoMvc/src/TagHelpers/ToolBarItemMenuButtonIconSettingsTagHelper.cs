/*
 * Reads an icon name and variant from a self-closing icon element inside a toolbar-button and
 * hands them to the enclosing ToolBarItemMenuButtonTagHelper. The helper registers itself in the
 * shared context during Init, sets itself as that parent's IconSettings, and exposes its settings
 * as a dictionary through Serialize.
 */
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System;
using System.Collections.Generic;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("icon", ParentTag = "toolbar-button", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ToolBarItemMenuButtonIconSettingsTagHelper : TagHelperChildBase
    {

        public ToolBarItemMenuButtonIconSettingsTagHelper()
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
            // The menu button parent is keyed by its own type, so this icon attaches only to a
            // menu button and never to a plain toolbar item.
            var key = typeof(ToolBarItemMenuButtonTagHelper);
            if (context.Items.ContainsKey(key))
            {
                (context.Items[key] as ToolBarItemMenuButtonTagHelper).IconSettings = this;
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

    			// The name key is written only when the HasValue extension reports true, and the
    			// variant key only when Variant is set, so unset options are left out.
    			if (Name?.HasValue() == true)
			{
				result["name"] = Name;
			}
			 if (Variant.HasValue) { result["variant"] = Variant.Serialize(); }
			
            return result;
        }
    }
}
