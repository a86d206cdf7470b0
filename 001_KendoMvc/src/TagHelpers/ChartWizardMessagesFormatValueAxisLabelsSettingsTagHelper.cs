using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Collections.Generic;
using System.Linq;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The tag helper for the ChartWizard format value axis labels messages configuration.
    /// </summary>
    [HtmlTargetElement("chartwizard-messages-format-value-axis-labels", ParentTag = "value-axis-item", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("label-format", "rotation")]
    [SuppressTagRendering()]
    public class ChartWizardMessagesFormatValueAxisLabelsSettingsTagHelper : TagHelperChildBase
    {
        public ChartWizardMessagesFormatValueAxisLabelsSettingsTagHelper()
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
            // Attached only when context.Items holds a value-axis-item helper. A repeated labels
            // tag replaces the earlier one as a whole.
            if (context.Items.ContainsKey(typeof(ChartWizardMessagesFormatValueAxisSettingsTagHelper)))
            {
                (context.Items[typeof(ChartWizardMessagesFormatValueAxisSettingsTagHelper)] as ChartWizardMessagesFormatValueAxisSettingsTagHelper).Labels = this;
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
        /// Sets the Time AxisLabels Format component messages.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChartWizardMessagesFormatValueAxisLabelsLabelFormatSettingsTagHelper LabelFormat { get; set; }
        /// <summary>
        /// Sets the text for the Font label.
        /// </summary>

        public string Font { get; set; }
        /// <summary>
        /// Sets the placeholder text for the Font label.
        /// </summary>

        public string FontPlaceholder { get; set; }
        /// <summary>
        /// Sets the text for the Size label.
        /// </summary>

        public string Size { get; set; }
        /// <summary>
        /// Sets the placeholder text for the Size label.
        /// </summary>

        public string SizePlaceholder { get; set; }
        /// <summary>
        /// Sets the text for the Color label.
        /// </summary>

        public string Color { get; set; }
        /// <summary>
        /// Sets the labels rotation messages.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChartWizardMessagesFormatValueAxisLabelsRotationSettingsTagHelper Rotation { get; set; }

        /// <summary>
        /// Mixes plain texts with two nested groups, LabelFormat and Rotation. Both are serialized
        /// recursively and kept only when non-empty. The text keys use camelCase names, so
        /// FontPlaceholder becomes fontPlaceholder and SizePlaceholder becomes sizePlaceholder.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            // Text
            if (this.Text.HasValue())
            {
                result["text"] = this.Text;
            }
            // LabelFormat
            if (this.LabelFormat != null)
            {
                // LabelFormat is filled by a label-format child tag, not by an attribute. A
                // label-format tag with nothing set adds no labelFormat key.
                var labelFormatSerialized = this.LabelFormat.Serialize();
                if (labelFormatSerialized.Any()) // Only serialize if there is something to serialize.
                {
                    result["labelFormat"] = labelFormatSerialized;
                }
            }
            // Font
            if (this.Font.HasValue())
            {
                result["font"] = this.Font;
            }
            // FontPlaceholder
            if (this.FontPlaceholder.HasValue())
            {
                result["fontPlaceholder"] = this.FontPlaceholder;
            }
            // Size
            if (this.Size.HasValue())
            {
                result["size"] = this.Size;
            }
            // SizePlaceholder
            if (this.SizePlaceholder.HasValue())
            {
                result["sizePlaceholder"] = this.SizePlaceholder;
            }
            // Color
            if (this.Color.HasValue())
            {
                result["color"] = this.Color;
            }
            // Rotation
            if (this.Rotation != null)
            {
                // Rotation is filled by a rotation child tag. If that tag sets neither Text nor
                // Auto, no rotation key is written.
                var rotationSerialized = this.Rotation.Serialize();
                if (rotationSerialized.Any()) // Only serialize if there is something to serialize.
                {
                    result["rotation"] = rotationSerialized;
                }
            }
            return result;
        }
    }
}
