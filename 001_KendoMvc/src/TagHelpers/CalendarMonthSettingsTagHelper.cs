namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using System.Threading.Tasks;

    using Kendo.Mvc.Extensions;

    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// Defines the calendar month settings tag helper.
    /// </summary>
    [HtmlTargetElement("month", ParentTag = "kendo-calendar", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class CalendarMonthSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Razor needs a parameterless constructor to create the tag helper.
        /// </summary>
        public CalendarMonthSettingsTagHelper()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Attaches this instance to the enclosing calendar. This only happens when the parent
        /// calendar tag helper has registered itself in context.Items under its own type. Without
        /// that entry the settings are dropped silently, with no error.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var type = typeof(CalendarTagHelper);
            if (context.Items.ContainsKey(type)) {
                ((CalendarTagHelper)context.Items[type]).Month = this;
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
        /// The keys are the option names the client widget reads. When no template is set, the
        /// result is an empty dictionary, and the widget keeps its own defaults.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // The null-conditional call with "== true" skips a null value as well as any value
            // HasValue rejects. Such properties are left out of the output rather than sent as
            // empty strings.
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
