namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using System.Threading.Tasks;

    using Kendo.Mvc.Extensions;

    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// Defines the DateRangePicker month settings tag helper.
    /// </summary>
    [HtmlTargetElement("month", ParentTag = "kendo-daterangepicker", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class DateRangePickerMonthSettingsTagHelper : TagHelperChildBase
    {
        public DateRangePickerMonthSettingsTagHelper()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// The settings attach only when the date range picker tag helper is in context.Items under
        /// its type. Otherwise they are dropped.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var type = typeof(DateRangePickerTagHelper);
            if (context.Items.ContainsKey(type)) {
                ((DateRangePickerTagHelper)context.Items[type]).Month = this;
            }
        }

        /// <summary>
        /// Serializes this instance.
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, object> Serialize()
        {
            return this.SerializeSettings();
        }

        /// <summary>
        /// Gets or sets month cell content template.
        /// </summary>
        /// <value>
        /// The month cell content template.
        /// </value>
        public string Content
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a month cell week number content template.
        /// </summary>
        /// <value>
        /// The month cell week number content template.
        /// </value>
        public string WeekNumber
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a month cell empty content template.
        /// </summary>
        /// <value>
        /// The month cell empty content template.
        /// </value>
        public string Empty
        {
            get;
            set;
        }

        /// <summary>
        /// Only non-empty templates become keys. An unset property leaves the client default in
        /// place, and nothing set gives an empty dictionary.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // The "?.HasValue() == true" pattern treats null and rejected values alike, so the key
            // is left out.
            if (Content?.HasValue() == true)
            {
                settings["content"] = Content;
            }

            if (WeekNumber?.HasValue() == true)
            {
                settings["weekNumber"] = WeekNumber;
            }

            if (Empty?.HasValue() == true)
            {
                settings["empty"] = Empty;
            }

            return settings;
        }
    }
}
