/*
 * Gathers the scheduler's message texts: five label strings set as attributes, plus the nested
 * more-events-popover and recurrence-editor children, which attach themselves to the two child
 * properties. The tag helper registers itself on the SchedulerTagHelper as Messages. Serialize
 * builds a dictionary keyed by the client option names. The scheduler nests that dictionary under
 * "messages" only when it is non-empty.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Kendo.Mvc.Extensions;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Texts of the scheduler: a few of its buttons, and the more-events-popover and
    /// recurrence-editor children.
    /// </summary>
    [HtmlTargetElement("messages", ParentTag = "kendo-scheduler", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("more-events-popover", "recurrence-editor")]
    [SuppressTagRendering]
    public class SchedulerMessagesSettingsTagHelper : TagHelperChildBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(SchedulerTagHelper);

            // Relies on the scheduler tag helper having stored itself in context.Items under its
            // type. If it is not there, these messages are dropped without error.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as SchedulerTagHelper).Messages = this;
            }
        }

        public string Today { get; set; }

        public string Save { get; set; }

        public string Cancel { get; set; }

        public string Destroy { get; set; }

        public string AllDay { get; set; }

        [HtmlAttributeNotBound]
        public SchedulerMessagesMoreEventsPopoverSettingsTagHelper MoreEventsPopover { get; set; }

        [HtmlAttributeNotBound]
        public SchedulerMessagesRecurrenceEditorSettingsTagHelper RecurrenceEditor { get; set; }

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();
            // Values may still be null or empty here; the loop below filters them, so unset
            // attributes never appear in the output.
            var texts = new Dictionary<string, string>
            {
                ["today"] = Today,
                ["save"] = Save,
                ["cancel"] = Cancel,
                ["destroy"] = Destroy,
                ["allDay"] = AllDay
            };

            // Only texts for which HasValue holds are copied. For example, with only Save =
            // "Store" set, the dictionary holds just {"save": "Store"}.
            foreach (var text in texts.Where(t => t.Value.HasValue()))
            {
                settings[text.Key] = text.Value;
            }

            // Each child is serialized only if its tag was present. An empty result adds no key,
            // so the client keeps its own defaults for those texts.
            var moreEventsPopover = MoreEventsPopover?.Serialize();
            if (moreEventsPopover != null && moreEventsPopover.Any())
            {
                settings["moreEventsPopover"] = moreEventsPopover;
            }

            var recurrenceEditor = RecurrenceEditor?.Serialize();
            if (recurrenceEditor != null && recurrenceEditor.Any())
            {
                settings["recurrenceEditor"] = recurrenceEditor;
            }

            return settings;
        }
    }
}
