namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using System.Threading.Tasks;

    using Kendo.Mvc.Extensions;

    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// Defines the multi-view calendar month settings tag helper.
    /// </summary>
    [HtmlTargetElement("month", ParentTag = "kendo-multiviewcalendar", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class MultiViewCalendarMonthSettingsTagHelper : TagHelperChildBase
    {
        public MultiViewCalendarMonthSettingsTagHelper()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// The settings attach only when the multi-view calendar tag helper is in context.Items
        /// under its type. Otherwise they are dropped silently.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var type = typeof(MultiViewCalendarTagHelper);
            if (context.Items.ContainsKey(type)) {
                ((MultiViewCalendarTagHelper)context.Items[type]).Month = this;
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
        /// The keys match the client option names. When nothing is set, the dictionary comes back
        /// empty and the widget uses its defaults.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // Null values, and values HasValue rejects, produce no key at all rather than an empty
            // string.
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
