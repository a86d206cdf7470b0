/*
 * Captures the summary labels given inside a recurrence-editor element and attaches this object as
 * Summary on the enclosing SchedulerMessagesRecurrenceEditorSettingsTagHelper, which it looks up
 * in the shared context items by its type. The four labels come from attributes, and Serialize
 * copies only the ones that have a value into a dictionary keyed by camel-case option names.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("summary", ParentTag = "recurrence-editor", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class SchedulerMessagesRecurrenceEditorSummarySettingsTagHelper : TagHelperChildBase
    {
        public SchedulerMessagesRecurrenceEditorSummarySettingsTagHelper()
        {
        }

        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);
            base.Init(context);
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Nested content is processed before the base step, so child tag helpers run before
            // this one finishes.
            await output.GetChildContentAsync();

            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // With no recurrence-editor parent in the context, Summary is not set and this object
            // is attached nowhere.
            if (context.Items.ContainsKey(typeof(SchedulerMessagesRecurrenceEditorSettingsTagHelper)))
            {
                (context.Items[typeof(SchedulerMessagesRecurrenceEditorSettingsTagHelper)] as SchedulerMessagesRecurrenceEditorSettingsTagHelper).Summary = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public string On { get; set; }
        public string OnThe { get; set; }
        public string OnDay { get; set; }
        public string Until { get; set; }

        internal Dictionary<string, object> SerializeSettings()
        {
            // Keys are added in a fixed order and only for labels that are set, so with none set
            // the result is an empty dictionary.
            var result = new Dictionary<string, object>();

            if (On?.HasValue() == true)
            {
                result["on"] = On;
            }
            if (OnThe?.HasValue() == true)
            {
                result["onThe"] = OnThe;
            }
            if (OnDay?.HasValue() == true)
            {
                result["onDay"] = OnDay;
            }
            if (Until?.HasValue() == true)
            {
                result["until"] = Until;
            }

            return result;
        }
    }
}
