/*
 * Collects a recurrence editor's options and emits them as client JSON and markup. Serialize
 * copies Events and adds start, firstWeekDay, timezone and value only when set, then messages and
 * frequencies only when they have content. WriteInitializationScript sends the result as
 * "RecurrenceEditor", and RecurrenceEditorHtmlBuilder writes the element.
 */
namespace Kendo.Mvc.UI
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.Infrastructure;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;

    /// <summary>
    /// A recurrence editor: edits a recurrence rule (RRULE) with its frequency, interval and end.
    /// </summary>
    public class RecurrenceEditor : WidgetBase, IFormEditor
    {
        public RecurrenceEditor(ViewContext viewContext, IJavaScriptInitializer initializer, ViewDataDictionary viewData)
            : base(viewContext, initializer, viewData)
        {
            // Messages and Frequencies start non-null and have private setters, which Serialize
            // relies on when it calls ToJson and Any.
            Messages = new SchedulerRecurrenceEditorMessages();
            Frequencies = new List<RecurrenceEditorFrequency>();
        }

        public DateTime? Start { get; set; }

        public int? FirstWeekDay { get; set; }

        public string Timezone { get; set; }

        public string Value { get; set; }

        public SchedulerRecurrenceEditorMessages Messages { get; private set; }

        public List<RecurrenceEditorFrequency> Frequencies { get; private set; }

        public override IDictionary<string, object> Serialize()
        {
            var json = new Dictionary<string, object>(Events);

            if (Start.HasValue)
            {
                // Start is stored as a DateTime, and its text form is left to the initializer's
                // serializer.
                json["start"] = Start;
            }

            if (FirstWeekDay.HasValue)
            {
                // FirstWeekDay is written as the raw number; 0 is kept because only an unset value
                // is skipped.
                json["firstWeekDay"] = FirstWeekDay;
            }

            if (Timezone.HasValue())
            {
                json["timezone"] = Timezone;
            }

            if (Value.HasValue())
            {
                json["value"] = Value;
            }

            var messages = Messages.ToJson();
            if (messages.Any())
            {
                json["messages"] = messages;
            }

            if (Frequencies.Any())
            {
                // Each frequency becomes its lower-case member name, so Weekly and Monthly give
                // "weekly" and "monthly", in list order.
                json["frequencies"] = Frequencies.Select(frequency => frequency.Serialize());
            }

            return json;
        }

        public override void WriteInitializationScript(TextWriter writer)
        {
            writer.Write(Initializer.Initialize(Selector, "RecurrenceEditor", Serialize()));

            base.WriteInitializationScript(writer);
        }

        protected override void WriteHtml(TextWriter writer)
        {
            new RecurrenceEditorHtmlBuilder(this).Build().WriteTo(writer);

            base.WriteHtml(writer);
        }
    }
}
