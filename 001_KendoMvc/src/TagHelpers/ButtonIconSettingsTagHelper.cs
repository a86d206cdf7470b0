/*
 * Holds the icon options of a kendo-button, written as a self-closing icon element directly inside
 * it, and registers itself as that ButtonTagHelper's IconSettings. The parent is looked up in
 * TagHelperContext.Items by its Type, and Serialize later returns a dictionary containing just the
 * options that were set.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("icon", ParentTag = "kendo-button", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ButtonIconSettingsTagHelper : TagHelperChildBase
    {
        public ButtonIconSettingsTagHelper()
        {
        }

        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);
            base.Init(context);
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Awaiting the child content first lets any nested content run before the base
            // processing.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(ButtonTagHelper);
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ButtonTagHelper).IconSettings = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Configures the name of the [`font-icon`]({% slug icons_button %}#button-font-icons).
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Configures the SVG icon as a predefined two-color icon.
        /// </summary>
        public IconVariant? Variant { get; set; }

        internal Dictionary<string,object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();
            
            // A null Name skips the key, because the null-conditional result is null rather than
            // true.
            if (Name?.HasValue() == true)
            {
                result["name"] = Name;
            }

            if (Variant.HasValue)
            {
                result["variant"] = Variant.Serialize();
            }

            // When nothing was configured, the dictionary is empty but never null.
            return result;
        }
    }
}
