/*
 * Holds the name and variant of the icon shown in a MultiColumnComboBox suffix. It is declared as
 * an empty child tag inside suffix-options and renders no markup itself. Init registers the
 * instance, and AddSelfToParent stores it as IconSettings on the enclosing suffix-options helper
 * taken from the shared context items. Serialize returns only the options that were set, under the
 * keys "name" and "variant".
 */
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Defines the custom tag helper [multicolumncombobox-suffix-options-icon] for the Kendo UI MultiColumnComboBox SuffixOptions.Icon.
    /// </summary>
    [HtmlTargetElement("multicolumncombobox-suffix-options-icon", ParentTag = "suffix-options", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class MultiColumnComboBoxSuffixOptionsIconSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MultiColumnComboBoxSuffixOptionsIconSettingsTagHelper" /> class.
        /// </summary>
        public MultiColumnComboBoxSuffixOptionsIconSettingsTagHelper()
        {
        }

        /// <inheritdoc />
        public override void Init(TagHelperContext context)
        {
            // Self-registration comes before base.Init, so this instance is already in the context
            // when the base initialization step runs.
            AddSelfToContext(context);
            base.Init(context);
        }

        /// <inheritdoc />
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Child content is executed before the base processing step for this helper runs.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        /// <inheritdoc />
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var type = typeof(MultiColumnComboBoxSuffixOptionsSettingsTagHelper);
            // The suffix-options helper is found by its type key. When it is absent, nothing is
            // attached and the icon settings have no effect on the parent.
            if (context.Items.ContainsKey(type))
            {
                var parent = context.Items[type] as MultiColumnComboBoxSuffixOptionsSettingsTagHelper;
                parent.IconSettings = this;
            }
        }

        /// <summary>Serializes form the current instance.</summary>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>The Name property of the instance.</summary>
        public string Name { get; set; }

        /// <summary>The Variant property of the instance.</summary>
        public IconVariant? Variant { get; set; }

        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            // A null Name short-circuits to null, which fails the "== true" test. Names that
            // HasValue rejects are skipped the same way.
            if (Name?.HasValue() == true)
            {
                result["name"] = Name;
            }

            // The nullable check keeps an unset Variant out of the output. For example, setting
            // only Variant produces a dictionary with the single key "variant".
            if (Variant.HasValue)
            {
                result["variant"] = Variant.Serialize();
            }

            return result;
        }
    }
}
