/*
 * Collects the recurrence editor's message texts from its summary and weekly child tags and hands
 * itself to the enclosing messages tag helper as its RecurrenceEditor. The children fill Summary
 * and Weekly. Serialize turns each child into a dictionary and keeps only the non-empty ones.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Texts of the scheduler's recurrence editor, from its summary and weekly children.
    /// </summary>
    [HtmlTargetElement("recurrence-editor", ParentTag = "messages", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("summary", "weekly")]
    [SuppressTagRendering]
    public class SchedulerMessagesRecurrenceEditorSettingsTagHelper : TagHelperChildBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(SchedulerMessagesSettingsTagHelper);

            // Registration needs the messages tag helper to have placed itself in context.Items
            // under its own type. Without that entry, this tag is silently left out.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as SchedulerMessagesSettingsTagHelper).RecurrenceEditor = this;
            }
        }

        [HtmlAttributeNotBound]
        public SchedulerMessagesRecurrenceEditorSummarySettingsTagHelper Summary { get; set; }

        [HtmlAttributeNotBound]
        public SchedulerMessagesRecurrenceEditorWeeklySettingsTagHelper Weekly { get; set; }

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            // A missing child, or one with no texts set, adds no key. A bare tag therefore gives
            // an empty dictionary, which the parent in turn omits.
            var summary = Summary?.Serialize();
            if (summary != null && summary.Count > 0)
            {
                settings["summary"] = summary;
            }

            var weekly = Weekly?.Serialize();
            if (weekly != null && weekly.Count > 0)
            {
                settings["weekly"] = weekly;
            }

            return settings;
        }
    }
}
