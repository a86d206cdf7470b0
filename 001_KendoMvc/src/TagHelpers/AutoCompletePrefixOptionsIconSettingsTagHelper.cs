/*
 * Holds the icon settings, a name and an optional variant, from a self-closing icon tag nested in
 * a prefix-options element, and renders no markup of its own. Init registers the helper in the
 * shared context, and AddSelfToParent assigns it as the IconSettings of the prefix-options helper
 * kept in context.Items. That parent can then call Serialize to get the values as a dictionary.
 */
using Kendo.Mvc.UI;
using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("autocomplete-prefix-options-icon", ParentTag = "prefix-options", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class AutoCompletePrefixOptionsIconSettingsTagHelper : TagHelperChildBase
    {
        public string Name { get; set; }

        public IconVariant? Variant { get; set; }

        public AutoCompletePrefixOptionsIconSettingsTagHelper()
        {
        }

        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);

            base.Init(context);
        }

        // collect child options settings
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Child content is awaited before base processing so that anything nested runs first.
            await output.GetChildContentAsync();

            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var key = typeof(AutoCompletePrefixOptionsSettingsTagHelper);

            // If no prefix-options helper is stored under this key, the method does nothing and
            // these icon settings are never attached.
            if (context.Items.ContainsKey(key))
            {
                (context.Items[key] as AutoCompletePrefixOptionsSettingsTagHelper)!.IconSettings = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        internal Dictionary<string, object> SerializeSettings()
        {
            Dictionary<string, object> settings = new Dictionary<string, object>();

            // A null name yields false through the ?? fallback, so the "name" key is added only
            // when HasValue accepts the string.
            if (this.Name?.HasValue() ?? false)
                settings["name"] = Name;

            // The "variant" key is written only when Variant is set, so a tag with neither
            // property serializes to an empty dictionary.
            if (Variant.HasValue) settings["variant"] = IconVariantExtensions.Serialize(this.Variant);

            return settings;
        }
    }
}
