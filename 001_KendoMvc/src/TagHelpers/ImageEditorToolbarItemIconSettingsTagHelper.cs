/*
 * Handles a self-closing icon tag nested inside an item tag by taking its name and variant
 * attributes and attaching itself to the enclosing toolbar item tag helper. That parent is found
 * in the shared context items, keyed by its type. Serializing produces a dictionary that holds
 * only the settings which were given.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Razor.TagHelpers;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI;

    [HtmlTargetElement(
        "icon", 
        ParentTag = "item", 
        TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ImageEditorToolbarItemIconSettingsTagHelper : TagHelperChildBase
    {
        public override void Init(TagHelperContext context)
        {
            base.AddSelfToContext(context);
            base.Init(context);
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // process all inner nodes
            await output.GetChildContentAsync();

            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var typeName = typeof (ImageEditorToolbarSettingsItemTagHelper);

            // If no item tag helper is registered under this type, the icon is not attached
            // anywhere.
            if (context.Items.ContainsKey(typeName))
            {
                (context.Items[typeName] as ImageEditorToolbarSettingsItemTagHelper).IconSettings = this;
            }
        }

        public string Name { get; set; }
        public IconVariant? Variant { get; set; }

        public System.Collections.Generic.Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        internal System.Collections.Generic.Dictionary<string, object> SerializeSettings()
        {
            var settings = new System.Collections.Generic.Dictionary<string, object>();
            
            // A key is added only for a set value, so an absent name or variant leaves no entry.
            if (Name?.HasValue() == true) { settings["name"] = Name; }
            if (Variant.HasValue) { settings["variant"] = Variant.Serialize(); }
            
            return settings;
        }
    }
}
