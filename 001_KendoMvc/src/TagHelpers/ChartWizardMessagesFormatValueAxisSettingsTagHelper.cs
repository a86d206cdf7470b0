using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Collections.Generic;
using System.Linq;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The tag helper for the ChartWizard format value axis messages configuration.
    /// </summary>
    [RestrictChildren("chartwizard-messages-format-value-axis-title", "chartwizard-messages-format-value-axis-labels")]
    [HtmlTargetElement("value-axis-item", ParentTag = "format", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering()]
    public class ChartWizardMessagesFormatValueAxisSettingsTagHelper : TagHelperChildBase
    {
        public ChartWizardMessagesFormatValueAxisSettingsTagHelper()
        {
        }

        /// <inheritdoc />
        public override async System.Threading.Tasks.Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <inheritdoc />
        protected override void AddSelfToParent(TagHelperContext context)
        {
            // Sets the single ValueAxis property on the format messages. Several value-axis-item
            // tags therefore leave only the last one, despite the item name.
            if (context.Items.ContainsKey(typeof(ChartWizardMessagesFormatSettingsTagHelper)))
            {
                (context.Items[typeof(ChartWizardMessagesFormatSettingsTagHelper)] as ChartWizardMessagesFormatSettingsTagHelper).ValueAxis = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }
        /// <summary>
        /// Sets the text for the Format tab in MultipleAxis
        /// </summary>
        public string ExpandText { get; set; }
        /// <summary>
        /// Sets the title messages.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChartWizardMessagesFormatValueAxisTitleSettingsTagHelper Title { get; set; }
        /// <summary>
        /// Sets the labels messages.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChartWizardMessagesFormatValueAxisLabelsSettingsTagHelper Labels { get; set; }

        /// <summary>
        /// Nested groups follow the same rule as the messages parent: a title or labels tag with no
        /// values adds no key. Those children use the long tag names listed in RestrictChildren,
        /// not short ones.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            // ExpandText
            if (this.ExpandText.HasValue())
            {
                result["expandText"] = this.ExpandText;
            }
            // Title
            if (this.Title != null)
            {
                var titleSerialized = this.Title.Serialize();
                if (titleSerialized.Any()) // Only serialize if there is something to serialize.
                {
                    result["title"] = titleSerialized;
                }
            }
            // Labels
            if (this.Labels != null)
            {
                var labelsSerialized = this.Labels.Serialize();
                if (labelsSerialized.Any()) // Only serialize if there is something to serialize.
                {
                    result["labels"] = labelsSerialized;
                }
            }
            return result;
        }
    }
}
