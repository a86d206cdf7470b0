/*
 * Captures the more-events-popover labels given inside a messages element and hands this object to
 * the enclosing SchedulerMessagesSettingsTagHelper, which it looks up in the shared context items
 * by that type. Serialize later turns whichever labels were set into a dictionary keyed by their
 * client option names.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("more-events-popover", ParentTag = "messages", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class SchedulerMessagesMoreEventsPopoverSettingsTagHelper : TagHelperChildBase
    {
        public SchedulerMessagesMoreEventsPopoverSettingsTagHelper()
        {
        }

        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);
            base.Init(context);
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Child content is awaited before the base step so that any nested tag helpers run
            // first.
            await output.GetChildContentAsync();

            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // If no parent of that type was registered in the context, this element is left
            // unattached.
            if (context.Items.ContainsKey(typeof(SchedulerMessagesSettingsTagHelper)))
            {
                (context.Items[typeof(SchedulerMessagesSettingsTagHelper)] as SchedulerMessagesSettingsTagHelper).MoreEventsPopover = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public string EventsLabel { get; set; }
        public string NoEvents { get; set; }

        internal Dictionary<string, object> SerializeSettings()
        {
            // Null labels fail the == true test and are left out, so EventsLabel "Events" with
            // NoEvents null gives only an eventsLabel entry.
            var result = new Dictionary<string, object>();

            if (EventsLabel?.HasValue() == true)
            {
                result["eventsLabel"] = EventsLabel;
            }
            if (NoEvents?.HasValue() == true)
            {
                result["noEvents"] = NoEvents;
            }

            return result;
        }
    }
}
