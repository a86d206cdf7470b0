/*
 * Reads the Name and Variant attributes of a self-closing combobox-suffix-options-icon tag, which
 * Razor matches only when it sits directly inside a suffix-options element. The tag helper
 * attaches itself as IconSettings to the suffix options tag helper found in the shared context
 * items. Serialize later turns the options that were given into a dictionary keyed by option name.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("combobox-suffix-options-icon", ParentTag = "suffix-options", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ComboBoxSuffixOptionsIconSettingsTagHelper : TagHelperChildBase
    {
        public ComboBoxSuffixOptionsIconSettingsTagHelper()
        {
        }

        /// <summary>
        /// <para><strong>Required.</strong></para>
        /// Specifies the name of the SVG icon.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Specifies the variant of the icon.
        /// If not set, the <code>--kendo-icon-variant</code> CSS variable will be applied.
        /// Example: <code>Variant="IconVariant.Solid"</code>
        /// </summary>
        public IconVariant? Variant { get; set; }

        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);

            base.Init(context);
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Child content is awaited before the base processing runs, so any nested tag helpers
            // finish first.
            await output.GetChildContentAsync();

            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // The parent is looked up in context.Items under the
            // ComboBoxSuffixOptionsSettingsTagHelper type. If no such entry exists, nothing is
            // assigned and the icon settings are not attached to anything.
            var parent = typeof(ComboBoxSuffixOptionsSettingsTagHelper);
            if (context.Items.ContainsKey(parent))
            {
                (context.Items[parent] as ComboBoxSuffixOptionsSettingsTagHelper).IconSettings = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// A null Name, or one that fails HasValue, is skipped, and Variant is written only when it
        /// holds a value. So with neither option set, the returned dictionary is empty.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            if (Name?.HasValue() == true)
            {
                settings["name"] = Name;
            }

            if (Variant.HasValue)
            {
                settings["variant"] = Variant.Serialize();
            }

            return settings;
        }
    }
}
