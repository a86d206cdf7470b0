using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Microsoft.Extensions.Primitives;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The tag helper for configuring the localization messages of DateRangePicker.
    /// </summary>
    [HtmlTargetElement("messages", ParentTag = "kendo-daterangepicker", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class DateRangePickerMessagesSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// The tag helper for configuring the localization messages of DateRangePicker.
        /// </summary>
        public DateRangePickerMessagesSettingsTagHelper()
        {
        }

        /// <summary>
        /// Executes the tag helper.
        /// </summary>
        public async override Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parent = typeof(DateRangePickerTagHelper);
            // The enclosing picker is found by its type in context.Items; without that entry the
            // messages are dropped silently instead of throwing.
            if (context.Items.ContainsKey(parent))
            {
                (context.Items[parent] as DateRangePickerTagHelper).Messages = this;
            }
        }

        /// <summary>
        /// Serializes the settings for DateRangePicker messages.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            return this.SerializeSettings();
        }

        /// <summary>
        /// The label for the start date input.
        /// </summary>
        public string StartLabel { get; set; }

        /// <summary>
        /// The label for the end date input.
        /// </summary>
        public string EndLabel { get; set; }
        /// <summary>
        /// Only the labels that were given are written, under camel-case keys.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // Comparing with true makes a null label count as absent, so an unset label adds no
            // key rather than a null value.
            if (StartLabel?.HasValue() == true)
            {
                settings["startLabel"] = StartLabel;
            }

            if (EndLabel?.HasValue() == true)
            {
                settings["endLabel"] = EndLabel;
            }

            // With neither label given, this is an empty dictionary, not null.
            return settings;
        }
    }
}
