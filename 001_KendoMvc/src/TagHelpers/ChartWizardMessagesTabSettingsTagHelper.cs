using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Collections.Generic;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The tag helper for the ChartWizard tab messages configuration.
    /// </summary>
    [HtmlTargetElement("tab", ParentTag = "messages", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering()]
    public class ChartWizardMessagesTabSettingsTagHelper : TagHelperChildBase
    {
        public ChartWizardMessagesTabSettingsTagHelper()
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
            // The tab titles are attached only when context.Items holds a messages helper.
            // Otherwise they are ignored. A repeated tab tag overwrites the earlier one.
            if (context.Items.ContainsKey(typeof(ChartWizardMessagesSettingsTagHelper)))
            {
                (context.Items[typeof(ChartWizardMessagesSettingsTagHelper)] as ChartWizardMessagesSettingsTagHelper).Tab = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }
        /// <summary>
        /// Sets the Chart step tab title.
        /// </summary>
        public string Chart { get; set; }
        /// <summary>
        /// Sets the Data step tab title.
        /// </summary>

        public string Data { get; set; }
        /// <summary>
        /// Sets the Format step tab title.
        /// </summary>

        public string Format { get; set; }

        /// <summary>
        /// Each title adds a key only when set. For example, only Data set gives {"data": value}.
        /// Nothing set gives an empty result, which the messages parent leaves out.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            // Chart
            if (this.Chart.HasValue())
            {
                result["chart"] = this.Chart;
            }
            // Data
            if (this.Data.HasValue())
            {
                result["data"] = this.Data;
            }
            // Format
            if (this.Format.HasValue())
            {
                result["format"] = this.Format;
            }
            return result;
        }
    }
}
