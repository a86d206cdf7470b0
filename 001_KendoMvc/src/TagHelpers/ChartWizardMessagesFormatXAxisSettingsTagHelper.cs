/*
 * Holds the expand-panel label text for the X axis in the ChartWizard Format messages and passes
 * it to the enclosing format messages helper. The element itself renders nothing. AddSelfToParent
 * places this instance in the XAxis property of the ChartWizardMessagesFormatSettingsTagHelper
 * found in context.Items. Serialize returns either an empty dictionary or one with a single
 * "expandText" entry.
 */
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Collections.Generic;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The tag helper for the ChartWizard format X axis messages configuration.
    /// </summary>
    [HtmlTargetElement("x-axis-item", ParentTag = "format", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering()]
    public class ChartWizardMessagesFormatXAxisSettingsTagHelper : TagHelperChildBase
    {
        public ChartWizardMessagesFormatXAxisSettingsTagHelper()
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
            // When no format messages helper was stored under its type, the instance stays
            // unattached and ExpandText is dropped.
            if (context.Items.ContainsKey(typeof(ChartWizardMessagesFormatSettingsTagHelper)))
            {
                (context.Items[typeof(ChartWizardMessagesFormatSettingsTagHelper)] as ChartWizardMessagesFormatSettingsTagHelper).XAxis = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }
        /// <summary>
        /// Sets the text for the label in the expand panel
        /// </summary>
        public string ExpandText { get; set; }

        /// <summary>
        /// When HasValue() rejects ExpandText, the dictionary stays empty instead of holding an
        /// entry with no text.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            // ExpandText
            if (this.ExpandText.HasValue())
            {
                result["expandText"] = this.ExpandText;
            }
            return result;
        }
    }
}
