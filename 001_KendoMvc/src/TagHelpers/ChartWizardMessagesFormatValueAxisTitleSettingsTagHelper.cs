using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Collections.Generic;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The tag helper for the ChartWizard format value axis title messages configuration.
    /// </summary>
    [HtmlTargetElement("chartwizard-messages-format-value-axis-title", ParentTag = "value-axis-item", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering()]
    public class ChartWizardMessagesFormatValueAxisTitleSettingsTagHelper : TagHelperChildBase
    {
        public ChartWizardMessagesFormatValueAxisTitleSettingsTagHelper()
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
            // The title is attached only when context.Items holds a value-axis-item helper. A
            // repeated title tag overwrites the earlier one.
            if (context.Items.ContainsKey(typeof(ChartWizardMessagesFormatValueAxisSettingsTagHelper)))
            {
                (context.Items[typeof(ChartWizardMessagesFormatValueAxisSettingsTagHelper)] as ChartWizardMessagesFormatValueAxisSettingsTagHelper).Title = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }
        /// <summary>
        /// Sets the text for the title.
        /// </summary>
        public string Text { get; set; }
        /// <summary>
        /// Sets the placeholder text for the title.
        /// </summary>

        public string Placeholder { get; set; }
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
        /// Seven independent text options. Each is copied under its camelCase key only when set,
        /// for example FontPlaceholder becomes fontPlaceholder. Size and Color are plain strings
        /// passed through unparsed. Nothing here checks that they hold a size or a color.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            // Text
            if (this.Text.HasValue())
            {
                result["text"] = this.Text;
            }
            // Placeholder
            if (this.Placeholder.HasValue())
            {
                result["placeholder"] = this.Placeholder;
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
            // Never null. With no attribute set the result is empty, and the value axis parent
            // then adds no title key.
            return result;
        }
    }
}
