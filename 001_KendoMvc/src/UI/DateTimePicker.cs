/*
 * Extends the shared picker settings with calendar and time options. Serialize takes the
 * dictionary from SerializeBase, adds the picker's own keys, then merges its messages with the
 * date input messages already stored there; WriteInitializationScript hands the result to the
 * initializer as a DateTimePicker. When no Format is set, the input text uses the "g" pattern.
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
    /// The DateTimePicker: a text input with a popup to pick the value from.
    /// </summary>
    public class DateTimePicker : DatePickerBase, IFormEditor
    {
        public DateTimePicker(ViewContext viewContext, IJavaScriptInitializer initializer, ViewDataDictionary viewData)
            : base(viewContext, initializer, viewData)
        {
            // Messages and Popup each get a reference back to this picker as they are created.
            Messages = new DateTimePickerMessagesSettings { DateTimePicker = this };
            Popup = new DateTimePickerPopupSettings { DateTimePicker = this };
        }

        public CalendarView? Start { get; set; }

        public CalendarView? Depth { get; set; }

        public string Footer { get; set; }

        public bool? WeekNumber { get; set; }

        public string DisableDates { get; set; }

        public string TimeFormat { get; set; }

        public int? Interval { get; set; }

        public DateTime? FocusTime { get; set; }

        public MonthTemplate MonthTemplate { get; } = new MonthTemplate();

        public DateTimePickerMessagesSettings Messages { get; private set; }

        public DateTimePickerPopupSettings Popup { get; private set; }

        protected override string DefaultFormat
        {
            // The standard "g" pattern: short date followed by short time, in the picker's
            // culture.
            get { return "g"; }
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

            if (TimeFormat.HasValue())
            {
                json["timeFormat"] = TimeFormat;
            }

            if (Interval.HasValue)
            {
                json["interval"] = Interval;
            }

            if (FocusTime.HasValue)
            {
                json["focusTime"] = FocusTime;
            }

            var monthTemplate = MonthTemplate.ToJson();
            if (monthTemplate.Any())
            {
                // The month templates go out under "month" only when at least one was set.
                json["month"] = monthTemplate;
            }

            if (DisableDates.HasValue())
            {
                // Replaces the string written above, so disableDates reaches the client as a
                // ClientHandlerDescriptor built from the same text rather than as a plain string.
                json["disableDates"] = new ClientHandlerDescriptor { HandlerName = DisableDates };
            }

            var messages = Messages.Serialize();
            // SerializeBase stores date input messages as {"dateInput": {...}} under "messages";
            // that inner object is copied into the picker's messages so the write below keeps it,
            // and when only DateInputMessages were set, messages holds just that entry and still
            // goes out.
            if (json.ContainsKey("messages"))
            {
                // The date input messages set through DateInputMessages share the "messages" key.
                messages["dateInput"] = ((IDictionary<string, object>)json["messages"])["dateInput"];
            }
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
            writer.Write(Initializer.Initialize(Selector, "DateTimePicker", Serialize()));

            base.WriteInitializationScript(writer);
        }
    }
}
