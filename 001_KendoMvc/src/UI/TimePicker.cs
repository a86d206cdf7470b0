/*
 * Extends the date picker base into a time picker whose client options add an interval, a focus
 * time, fixed dates, messages and popup settings. Serialize starts from the base dictionary and
 * layers these on. Interval settings override a plain interval, and the date input messages are
 * merged into the time picker's own messages. WriteInitializationScript passes the result to the
 * initializer as a TimePicker.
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
    /// The TimePicker: a text input with a popup list of times.
    /// </summary>
    public class TimePicker : DatePickerBase, IFormEditor
    {
        public TimePicker(ViewContext viewContext, IJavaScriptInitializer initializer, ViewDataDictionary viewData)
            : base(viewContext, initializer, viewData)
        {
            IntervalSettings = new IntervalSettings();
            // The messages and popup settings keep a back-reference to this picker.
            Messages = new TimePickerMessagesSettings { TimePicker = this };
            Popup = new TimePickerPopupSettings { TimePicker = this };
        }

        public int? Interval { get; set; }

        public DateTime? FocusTime { get; set; }

        public IList<DateTime> Dates { get; set; }

        public IntervalSettings IntervalSettings { get; private set; }

        public TimePickerMessagesSettings Messages { get; private set; }

        public TimePickerPopupSettings Popup { get; private set; }

        protected override string DefaultFormat
        {
            // "t" is the .NET standard short time pattern.
            get { return "t"; }
        }

        public override IDictionary<string, object> Serialize()
        {
            var json = SerializeBase();

            if (Interval.HasValue)
            {
                json["interval"] = Interval;
            }

            if (FocusTime.HasValue)
            {
                json["focusTime"] = FocusTime;
            }

            // Interval settings (hours, minutes, seconds) replace a plain interval once configured.
            if (IntervalSettings.Enabled)
            {
                // Overwrites any plain interval: with Interval 15 and enabled settings, "interval"
                // holds the settings dictionary.
                json["interval"] = IntervalSettings.Serialize();
            }

            if (Dates != null && Dates.Any())
            {
                json["dates"] = Dates;
            }

            var messages = Messages.Serialize();
            // Expects the base "messages" entry to be a dictionary holding "dateInput"; otherwise
            // the cast or the lookup throws. Only that part is carried into the merged dictionary
            // that then replaces the entry.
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
            writer.Write(Initializer.Initialize(Selector, "TimePicker", Serialize()));

            base.WriteInitializationScript(writer);
        }
    }
}
