/*
 * Holds the display names of the label formats that the chart wizard offers for the value axis.
 * Serialize returns them as a dictionary for the enclosing value-axis labels tag helper. Each of
 * the five string attributes is written under its camel-case key only when the HasValue()
 * extension accepts it.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// Names of the label formats the chart wizard offers for the value axis. Only the options that are set are written.
    /// </summary>
    [HtmlTargetElement("label-format", ParentTag = "chartwizard-messages-format-value-axis-labels", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class ChartWizardMessagesFormatValueAxisLabelsLabelFormatSettingsTagHelper : TagHelperChildBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Registers as LabelFormat of the
        /// ChartWizardMessagesFormatValueAxisLabelsSettingsTagHelper stored under its type in
        /// context.Items. The ParentTag in the target attribute names that parent's tag,
        /// chartwizard-messages-format-value-axis-labels.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(ChartWizardMessagesFormatValueAxisLabelsSettingsTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ChartWizardMessagesFormatValueAxisLabelsSettingsTagHelper).LabelFormat = this;
            }
        }

        /// <summary>
        /// Bound from the default attribute. Like the other four strings, it is written unchanged
        /// and its content is not checked.
        /// </summary>
        public string Default { get; set; }

        public string Text { get; set; }

        public string Number { get; set; }

        public string Currency { get; set; }

        public string Percent { get; set; }

        /// <summary>
        /// Example: with only text="Text" and percent="Percent" set, the result is {"text": "Text",
        /// "percent": "Percent"}. With nothing set, the result is an empty dictionary.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            if (Default.HasValue())
            {
                result["default"] = Default;
            }

            if (Text.HasValue())
            {
                result["text"] = Text;
            }

            if (Number.HasValue())
            {
                result["number"] = Number;
            }

            if (Currency.HasValue())
            {
                result["currency"] = Currency;
            }

            if (Percent.HasValue())
            {
                result["percent"] = Percent;
            }

            return result;
        }
    }
}
