using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Message texts for the DateTimePicker. It owns one DateInput settings object, whose map is
    /// nested under "dateInput".
    /// </summary>
    public class DateTimePickerMessagesSettings
    {
        public Dictionary<string, object> Serialize()
        {
            return this.SerializeSettings();
        }

        /// <summary>
        /// Created with the instance and get-only, so DateInput is never null and is configured in
        /// place.
        /// </summary>
        public DateTimePickerMessagesDateInputSettings DateInput { get; } = new DateTimePickerMessagesDateInputSettings();

        /// <summary>
        /// Sets the message that corresponds to the week column header.
        /// If set to an empty string, the week column will have a header cell, but no text.
        /// </summary>
        /// <example>
        /// <code>
        /// @(Html.Kendo().DateTimePicker()
        ///     .Name("DateTimePicker")
        ///     .DateTimePickerView(view =&gt; view.Month(view =&gt; view.Model(model =&gt; model.WeekNumber(true))))
        ///     .Messages(m =&gt; m.WeekColumnHeader("Messages Overwrite"))
        /// )
        /// </code>
        /// </example>
        public string WeekColumnHeader { get; set; }
        public DateTimePicker DateTimePicker { get; set; }

        /// <summary>
        /// Creates a dictionary that contains information about the settings for initializing and extending the DatePicker.
        /// </summary>
        /// <returns>The client-side script that initializes and extends the DatePicker.</returns>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            if (WeekColumnHeader != null && WeekColumnHeader.HasValue())
            {
                settings["weekColumnHeader"] = WeekColumnHeader;
            }

            var dateInputSettings = DateInput.Serialize();
            // An empty nested map is skipped, so no empty dateInput object reaches the client when
            // no segment message is set.
            if (dateInputSettings.Any())
            {
                settings["dateInput"] = dateInputSettings;
            }

            return settings;
        }
    }
}
