/*
 * Holds icon settings written as a self-closing icon element inside a context menu item: a name
 * and an optional variant. The helper hands itself to the enclosing menu item or menu command tag
 * helper that it finds in the shared context items, and that parent keeps it as its icon settings.
 * Serialize later turns the two values into a dictionary holding only the keys that were set.
 */
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;



namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("icon", ParentTag = "context-menu-item", TagStructure = TagStructure.WithoutEndTag)]
    [HtmlTargetElement("icon", ParentTag = "item", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class GridContextMenuIconSettingsTagHelper : TagHelperChildBase
    {
        public GridContextMenuIconSettingsTagHelper()
        {
        }

        public string Name { get; set; }

        public IconVariant? Variant { get; set; }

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
            var menuItemType = typeof(GridContextMenuSettingsItemTagHelper);

            // The menu item is checked first, so if both a menu item and a command are in the
            // context items, only the item gets these settings. If neither is there, nothing is
            // attached.
            if (context.Items.ContainsKey(menuItemType))
            {
                (context.Items[menuItemType] as GridContextMenuSettingsItemTagHelper).IconSettings = this;
                return;
            }

            var menuCommandType = typeof(GridContextMenuCommandTagHelper);

            if (context.Items.ContainsKey(menuCommandType))
            {
                (context.Items[menuCommandType] as GridContextMenuCommandTagHelper).IconSettings = this;
                return;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            // A null or valueless Name and a null Variant are left out, so an icon with neither serializes
            // to an empty dictionary.
            if (Name?.HasValue() == true)
            {
                settings["name"] = Name;
            }

            // A null Variant writes no variant key.
            if (Variant.HasValue)
            {
                settings["variant"] = Variant.Serialize();
            }

            return settings;
        }
    }
}
