/*
 * Tag helper for a self-closing `icon` tag inside a `toolbar-button` tag. It looks up the parent
 * button tag helper in the context items, assigns itself to that parent's IconSettings, and turns
 * its Name and Variant into a dictionary that holds only the values that were set.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// A Tag Helper for the <see cref="ToolBarButtonIconSettings" />.
    /// </summary>
    [HtmlTargetElement("icon", ParentTag = "toolbar-button", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ToolBarItemButtonIconSettingsTagHelper : TagHelperChildBase
    {
        public ToolBarItemButtonIconSettingsTagHelper()
        {
        }

        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);
            base.Init(context);
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Child content is awaited before base processing, so any nested tag helpers run
            // first.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type parentType = typeof(ToolBarItemButtonTagHelper);
            // If no toolbar-button helper is in the context items, the icon is not attached to
            // anything and no error is raised.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ToolBarItemButtonTagHelper).IconSettings = this;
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

            // Null or valueless names are left out, so with neither Name nor Variant set the
            // result is an empty dictionary.
            if (Name?.HasValue() == true)
            {
                result["name"] = Name;
            }

            if (Variant.HasValue)
            {
                result["variant"] = Variant.Serialize();
            }

            return result;
        }
    }
}
