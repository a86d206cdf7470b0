/*
 * Gathers the icon options written as a self-closing button-badge-icon element inside a badge and
 * hands them to the enclosing ButtonBadgeSettingsTagHelper. The parent is found in the shared
 * TagHelperContext.Items under its own Type, and its IconSettings property is set to this
 * instance. The parent can later call Serialize, which returns only the options that were given.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("button-badge-icon", ParentTag = "badge", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ButtonBadgeIconSettingsTagHelper : TagHelperChildBase
    {
        public ButtonBadgeIconSettingsTagHelper()
        {
        }

        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);
            base.Init(context);
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Child content is awaited before the base processing runs, so any nested content is
            // executed first.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(ButtonBadgeSettingsTagHelper);
            // When no ButtonBadgeSettingsTagHelper is stored in the context, the settings are
            // dropped without an error.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ButtonBadgeSettingsTagHelper).IconSettings = this;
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
            
            // A null Name makes the null-conditional yield null, which is not equal to true, so no
            // name key is written.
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
