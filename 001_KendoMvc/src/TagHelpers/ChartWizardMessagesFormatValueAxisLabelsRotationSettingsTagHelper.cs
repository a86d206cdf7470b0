/*
 * Collects the two rotation texts for the ChartWizard value-axis labels messages and turns them
 * into a dictionary. The element renders no markup of its own. AddSelfToParent finds the enclosing
 * labels helper in context.Items, using its type as the key, and stores this instance in that
 * helper's Rotation property. That parent's SerializeSettings later calls Serialize and leaves out
 * the "rotation" key when the result is empty.
 */
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Collections.Generic;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The tag helper for the ChartWizard format value axis labels rotation messages configuration.
    /// </summary>
    [HtmlTargetElement("rotation", ParentTag = "chartwizard-messages-format-value-axis-labels", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering()]
    public class ChartWizardMessagesFormatValueAxisLabelsRotationSettingsTagHelper : TagHelperChildBase
    {
        public ChartWizardMessagesFormatValueAxisLabelsRotationSettingsTagHelper()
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
            // If no labels helper is registered in context.Items, this instance is never attached,
            // and its texts do not reach the output.
            if (context.Items.ContainsKey(typeof(ChartWizardMessagesFormatValueAxisLabelsSettingsTagHelper)))
            {
                (context.Items[typeof(ChartWizardMessagesFormatValueAxisLabelsSettingsTagHelper)] as ChartWizardMessagesFormatValueAxisLabelsSettingsTagHelper).Rotation = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }
        /// <summary>
        /// Sets the text.
        /// </summary>
        public string Text { get; set; }
        /// <summary>
        /// Sets the text for the Auto label.
        /// </summary>
        public string Auto { get; set; }

        /// <summary>
        /// A key is added only for a property that HasValue() accepts. Setting just Auto yields a
        /// single "auto" entry, and setting neither property yields an empty dictionary.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            // Text
            if (this.Text.HasValue())
            {
                result["text"] = this.Text;
            }
            // Auto
            if (this.Auto.HasValue())
            {
                result["auto"] = this.Auto;
            }
            return result;
        }
    }
}
