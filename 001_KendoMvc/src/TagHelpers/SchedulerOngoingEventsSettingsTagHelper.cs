using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Rendering;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    ///  Defines the tag helper for ongoing-events
    /// </summary>
    [HtmlTargetElement("ongoing-events", ParentTag = "kendo-scheduler", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class SchedulerOngoingEventsSettingsTagHelper : TagHelperChildBase
    {
        public SchedulerOngoingEventsSettingsTagHelper() : base()
        {
        }

        public async override Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Attaches to the scheduler helper only if it registered itself in context.Items under its
        /// type. Otherwise these settings are silently ignored.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var key = typeof(SchedulerTagHelper);

            if (context.Items.ContainsKey(key))
            {
                (context.Items[key] as SchedulerTagHelper).OngoingEvents = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// The CSS class of the ongoing events indicator.
        /// </summary>
        public string CssClass { get; set; }

        /// <summary>
        /// If ongoing event detection is enabled.
        /// </summary>
        public bool? Enabled { get; set; }

        /// <summary>
        /// The update interval in milliseconds at which the component checks whether there are any ongoing events.
        /// </summary>
        public double? UpdateInterval { get; set; }

        /// <summary>
        /// If events should be compared to user's current timezone to detect if they are ongoing.
        /// </summary>
        public bool? UseLocalTimezone { get; set; }

        internal Dictionary<string, object> SerializeSettings()
        {
            // Keys use the widget's camelCase option names. An unset property is omitted, so the
            // widget falls back to its own default.
            var result = new Dictionary<string, object>();
            
            if (CssClass?.HasValue() == true)
            {
                result["cssClass"] = CssClass;
            }
            // HasValue tests presence, not truth. Enabled = false is still sent as "enabled":
            // false, which is not the same as leaving the option unset.
            if (Enabled.HasValue)
            {
                result["enabled"] = Enabled;
            }
            if (UpdateInterval.HasValue)
            {
                // The interval is sent unchanged in milliseconds. No range check is made here, so
                // 0 or a negative value reaches the widget as given.
                result["updateInterval"] = UpdateInterval;
            }
            if (UseLocalTimezone.HasValue)
            {
                result["useLocalTimezone"] = UseLocalTimezone;
            }
            return result;
        }
    }
}
