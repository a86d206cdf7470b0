/*
 * Holds the name and variant of an icon element inside a property grid toolbar button, and hands
 * itself to the PropertyGridToolbarTagHelper stored in the context items. Serialize then turns the
 * set values into a dictionary.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("icon", ParentTag = "property-grid-toolbar-button", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class PropertyGridToolbarIconSettingsTagHelper : TagHelperChildBase
    {
        public PropertyGridToolbarIconSettingsTagHelper()
        {

        }

        public string Name { get; set; }

        public string Variant { get; set; }

        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);

            base.Init(context);
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Child content is awaited before base processing, so nested tag helpers run first.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var toolbarTagHelperType = typeof(PropertyGridToolbarTagHelper);
            // If no toolbar helper is stored in the context items, these settings are not attached
            // anywhere.
            if (context.Items.ContainsKey(toolbarTagHelperType))
            {
                (context.Items[toolbarTagHelperType] as PropertyGridToolbarTagHelper).IconSettings = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            // A null Name gives null here and fails the == true test, so its key is skipped. For
            // example, Name "save" with a null Variant yields only {"name": "save"}.
            if (Name?.HasValue() == true)
            {
                result["name"] = Name;
            }

            if (Variant?.HasValue() == true)
            {
                result["variant"] = Variant;
            }

            return result;
        }
    }
}
