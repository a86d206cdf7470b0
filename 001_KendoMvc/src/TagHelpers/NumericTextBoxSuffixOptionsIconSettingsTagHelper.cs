using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Matches only a self-closing tag nested directly in suffix-options; SuppressTagRendering
    /// keeps the tag out of the page.
    /// </summary>
    [HtmlTargetElement("numerictextbox-suffix-options-icon", ParentTag = "suffix-options", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class NumericTextBoxSuffixOptionsIconSettingsTagHelper : TagHelperChildBase
    {
        public NumericTextBoxSuffixOptionsIconSettingsTagHelper() { }

        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);
            base.Init(context);
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Awaiting child content first lets any nested helpers run before the base step.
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
        /// Passes this instance to the enclosing suffix-options helper; if none is registered the
        /// icon settings are ignored.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentDataType = typeof(NumericTextBoxSuffixOptionsSettingsTagHelper);

            if (context.Items.ContainsKey(parentDataType))
            {
                (context.Items[parentDataType] as NumericTextBoxSuffixOptionsSettingsTagHelper).IconSettings = this;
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
            
            // Only a non-empty name is written, so the key is absent when no name was given.
            if (Name?.HasValue() == true)
            {
                settings["name"] = Name;
            }

            // The variant key is written only when set; an unset tag yields an empty dictionary.
            if (Variant.HasValue)
            {
                settings["variant"] = Variant.Serialize();
            }

            return settings;
        }

        #endregion
    }
}
