/*
 * Holds a form item's label settings. The tag attaches itself to the enclosing form item, and that
 * item calls Serialize, which emits only the values that are set.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// The &lt;item-label&gt; of a form item: its text, whether it reads "optional", and encoding.
    /// </summary>
    [HtmlTargetElement("item-label", ParentTag = "form-item", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class FormItemLabelSettingsTagHelper : TagHelperChildBase
    {
        public string Text { get; set; }

        public bool? Optional { get; set; }

        public bool? Encoded { get; set; }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // Without an enclosing form item the label is not attached anywhere. A second label
            // tag replaces the first.
            if (context.Items.TryGetValue(typeof(FormItemTagHelper), out var item))
            {
                (item as FormItemTagHelper).Label = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            // Only non-empty text is written, so an empty text attribute adds no key.
            if (Text.HasValue())
            {
                settings["text"] = Text;
            }

            // Checked with HasValue, so an explicit false is still written.
            if (Optional.HasValue)
            {
                settings["optional"] = Optional;
            }

            if (Encoded.HasValue)
            {
                settings["encoded"] = Encoded;
            }

            return settings;
        }
    }
}
