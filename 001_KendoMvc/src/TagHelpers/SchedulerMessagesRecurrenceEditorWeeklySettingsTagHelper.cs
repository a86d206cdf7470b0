/*
 * Holds three optional label texts for the weekly part of a recurrence editor's messages and
 * attaches itself to the enclosing recurrence-editor tag helper as its Weekly settings.
 * AddSelfToParent finds that parent instance in context.Items by the parent's type. Serialize
 * hands off to SerializeSettings, which turns the labels that were given into a dictionary with
 * camelCase keys.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Rendering;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    ///  Defines the tag helper for weekly
    /// </summary>
    [HtmlTargetElement("weekly", ParentTag = "recurrence-editor", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class SchedulerMessagesRecurrenceEditorWeeklySettingsTagHelper : TagHelperChildBase
    {
        public SchedulerMessagesRecurrenceEditorWeeklySettingsTagHelper() : base()
        {
        }

        public async override Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // The parent helper's Type object is the key used to find the parent instance in
            // context.Items.
            var key = typeof(SchedulerMessagesRecurrenceEditorSettingsTagHelper);

            // If the key is absent, for example when this tag sits outside a recurrence-editor,
            // nothing is attached.
            if (context.Items.ContainsKey(key))
            {
                (context.Items[key] as SchedulerMessagesRecurrenceEditorSettingsTagHelper).Weekly = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// The interval label of the recurrence editor.
        /// </summary>
        public string Interval { get; set; }

        /// <summary>
        /// The repeatEvery label of the recurrence editor.
        /// </summary>
        public string RepeatEvery { get; set; }

        /// <summary>
        /// The repeatOn label of the recurrence editor.
        /// </summary>
        public string RepeatOn { get; set; }

        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();
            
            // The null-conditional call yields a bool?, so comparing it with true excludes both
            // null and values that fail HasValue(). A missing label then produces no "interval"
            // key at all.
            if (Interval?.HasValue() == true)
            {
                result["interval"] = Interval;
            }
            if (RepeatEvery?.HasValue() == true)
            {
                result["repeatEvery"] = RepeatEvery;
            }
            if (RepeatOn?.HasValue() == true)
            {
                result["repeatOn"] = RepeatOn;
            }
            // With only RepeatOn set, the result holds the single key "repeatOn". With nothing
            // set, it is empty.
            return result;
        }
    }
}
