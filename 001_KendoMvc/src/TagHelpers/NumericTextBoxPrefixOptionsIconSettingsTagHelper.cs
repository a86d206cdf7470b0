using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Matches only a self-closing tag nested directly in prefix-options; SuppressTagRendering
    /// keeps the tag itself out of the page output.
    /// </summary>
    [HtmlTargetElement("numerictextbox-prefix-options-icon", ParentTag = "prefix-options", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class NumericTextBoxPrefixOptionsIconSettingsTagHelper : TagHelperChildBase
    {
        public NumericTextBoxPrefixOptionsIconSettingsTagHelper() { }

        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);
            base.Init(context);
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Child content is awaited before the base step so any nested helpers run first.
            await output.GetChildContentAsync();

            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Specifies the name of the [Icon]({% slug icons_wrapper_tag %}#toc-icon) that would be rendered.
        /// If both <b>name</b> and <b>icon</b> are set, the <b>icon</b> will have priority.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Specifies the [variant]({% slug icons_wrapper_tag %}#toc-icon-variants) of the [Icon]({% slug icons_wrapper_tag %}#toc-icon) that would be rendered.
        /// </summary>
        public IconVariant? Variant { get; set; }

        #region Context handling

        /// <summary>
        /// Hands this instance to the enclosing prefix-options helper; without a registered parent
        /// the settings are silently dropped.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentDataType = typeof(NumericTextBoxPrefixOptionsSettingsTagHelper);

            // Registration is by exact parent type, so a different options helper never receives
            // this icon.
            if (context.Items.ContainsKey(parentDataType))
            {
                (context.Items[parentDataType] as NumericTextBoxPrefixOptionsSettingsTagHelper).IconSettings = this;
            }
        }

        #endregion

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        #region Serialization

        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();
            
            // A null or empty name adds no key, so the script settings omit it rather than sending
            // an empty string.
            if (Name?.HasValue() == true)
            {
                settings["name"] = Name;
            }

            // An unset variant adds no key; with neither property set the result is an empty
            // dictionary.
            if (Variant.HasValue)
            {
                settings["variant"] = Variant.Serialize();
            }

            return settings;
        }

        #endregion
    }
}
