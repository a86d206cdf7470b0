using Microsoft.AspNetCore.Razor.TagHelpers;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Represents the scheduler view settings TagHelper of Kendo Scheduler component.
    /// </summary>
    [SuppressTagRendering]
    [HtmlTargetElement("group", ParentTag = "view", TagStructure = TagStructure.WithoutEndTag)]
    public class SchedulerViewGroupSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SchedulerViewGroupSettingsTagHelper"/> class.
        /// </summary>
        public SchedulerViewGroupSettingsTagHelper() : base()
        {
        }

        /// <inheritdoc />
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <inheritdoc />
        protected override void AddSelfToParent(TagHelperContext context)
        {
            // Attaches to the enclosing view. A second group tag in the same view replaces the
            // first, and without a view entry the settings are dropped.
            var key = typeof(SchedulerViewTagHelper);
            if (context.Items.ContainsKey(key))
            {
                (context.Items[key] as SchedulerViewTagHelper).Group = this;
            }
        }

        /// <summary>
        /// Serializes the scheduler view settings.
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Sets the date option.
        /// </summary>
        public bool? Date { get; set; }

        /// <summary>
        /// Sets the orientation option.
        /// </summary>
        public string Orientation { get; set; }

        /// <summary>
        /// Date is written whenever it was set, including false. Orientation is skipped when null
        /// or empty. For example, Date = true with Orientation = "" yields { "date": true }.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            if (Date != null)
            {
                settings["date"] = Date;
            }

            if (Orientation.HasValue())
            {
                settings["orientation"] = Orientation;
            }

            return settings;
        }
    }
}
