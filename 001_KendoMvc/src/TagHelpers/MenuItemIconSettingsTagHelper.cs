/*
 * Captures the name and variant of an icon element nested in a menu item and hands them to the
 * enclosing MenuItemTagHelper, found in the shared TagHelperContext.Items under that tag helper's
 * type. Serialize then turns whichever values are set into a dictionary keyed by lowercase option
 * names.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("icon", ParentTag = "menu-item", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class MenuItemIconSettingsTagHelper : TagHelperChildBase
    {
        public string Name { get; set; }

        public string Variant { get; set; }

        public MenuItemIconSettingsTagHelper()
        {
        }

        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);
            base.Init(context);
        }

        public async override Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Awaiting child content lets any nested tag helpers run before the base processing.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(MenuItemTagHelper);
            // With no menu item registered in the context, the settings are dropped without error.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as MenuItemTagHelper).IconSettings = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            var results = new Dictionary<string, object>();

            // A null Name fails the == true test and is skipped, so setting only Name yields a
            // one-entry dictionary.
            if (Name?.HasValue() == true)
            {
                results["name"] = Name;
            }

            if (Variant?.HasValue() == true)
            {
                results["variant"] = Variant;
            }

            return results;
        }
    }
}
