/*
 * Builds the DatePicker client options on top of the shared options from SerializeBase, adding the
 * calendar settings, footer, week number, month template, messages and popup. Messages and Popup
 * are created holding a reference back to this picker. WriteInitializationScript writes the
 * DatePicker initializer for the Selector, followed by the base script.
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
    /// The DatePicker: a text input with a popup to pick the value from.
    /// </summary>
    public class DatePicker : DatePickerBase, IFormEditor
    {
        public DatePicker(ViewContext viewContext, IJavaScriptInitializer initializer, ViewDataDictionary viewData)
            : base(viewContext, initializer, viewData)
        {
            // Both settings objects keep a reference to this picker, so they can reach its state
            // when they serialize.
            Messages = new DatePickerMessagesSettings { DatePicker = this };
            Popup = new DatePickerPopupSettings { DatePicker = this };
        }

        public CalendarView? Start { get; set; }

        public CalendarView? Depth { get; set; }

        public string Footer { get; set; }

        public bool? WeekNumber { get; set; }

        public string DisableDates { get; set; }

        public MonthTemplate MonthTemplate { get; } = new MonthTemplate();

        public DatePickerMessagesSettings Messages { get; private set; }

        public DatePickerPopupSettings Popup { get; private set; }

        protected override string DefaultFormat
        {
            // Supplies "d" as this picker's default format to DatePickerBase.
            get { return "d"; }
        }

        public override IDictionary<string, object> Serialize()
        {
            var json = SerializeBase();

            if (Start.HasValue)
            {
                json["start"] = Start.Value.Serialize();
            }

            if (Depth.HasValue)
            {
                json["depth"] = Depth.Value.Serialize();
            }

            if (Footer.HasValue())
            {
                json["footer"] = Footer;
            }

            if (WeekNumber.HasValue)
            {
                json["weekNumber"] = WeekNumber;
            }

            if (DisableDates.HasValue())
            {
                json["disableDates"] = DisableDates;
            }

            var monthTemplate = MonthTemplate.ToJson();
            if (monthTemplate.Any())
            {
                json["month"] = monthTemplate;
            }

            // This second write replaces the string written above with a handler descriptor of the
            // same name, so the client receives a function reference rather than text.
            if (DisableDates.HasValue())
            {
                json["disableDates"] = new ClientHandlerDescriptor { HandlerName = DisableDates };
            }

            // When the base already wrote "messages", its "dateInput" entry is copied into the
            // picker's messages before these replace the base's. That entry must exist and the
            // value must be a dictionary; otherwise the lookup or the cast throws.
            var messages = Messages.Serialize();
            if (json.ContainsKey("messages"))
            {
                // The date input messages set through DateInputMessages share the "messages" key.
                messages["dateInput"] = ((IDictionary<string, object>)json["messages"])["dateInput"];
            }
            // When no base messages exist and the picker's own messages are empty, nothing is
            // written under "messages".
            if (messages.Any())
            {
                json["messages"] = messages;
            }

            var popup = Popup.Serialize();
            if (popup.Any())
            {
                json["popup"] = popup;
            }

            return json;
        }

        public override void WriteInitializationScript(TextWriter writer)
        {
            writer.Write(Initializer.Initialize(Selector, "DatePicker", Serialize()));

            base.WriteInitializationScript(writer);
        }
    }
}
