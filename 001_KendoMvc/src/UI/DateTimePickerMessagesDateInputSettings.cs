using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Text for each DateInput segment of the DateTimePicker. DateTimePickerMessagesSettings nests
    /// the resulting map under "dateInput".
    /// </summary>
    public class DateTimePickerMessagesDateInputSettings
    {
        /// <summary>
        /// Public entry point. Override SerializeSettings to change the output.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            return this.SerializeSettings();
        }

        /// <summary>
        /// Sets the message that corresponds to the DateInput's year segment.
        /// </summary>
        /// <example>
        /// @(Html.Kendo().DateTimePicker()
        ///     .Name("DateTimePicker")
        ///     .Messages(message => message.DateInput(di => di
        ///         .Year("Year changed")
        ///         .Month("Month changed")
        ///         .Day("Day changed")
        ///         .Weekday("Weekday changed")
        ///         .Hour("Hour changed")
        ///         .Minute("Minute changed")
        ///         .Second("Second changed")
        ///         .Dayperiod("Dayperiod changed")
        ///     ))
        /// )
        /// &lt;script&gt;
        ///     function onChange(e) {
        ///         console.log(e.sender.dateView._dateInput.dateInput[0].messages);
        ///     };
        /// &lt;/script&gt;
        /// </example>
        public string Year { get; set; }

        /// <summary>
        /// Sets the message that corresponds to the DateInput's month segment.
        /// </summary>
        /// <example>
        /// @(Html.Kendo().DateTimePicker()
        ///     .Name("DateTimePicker")
        ///     .Messages(message => message.DateInput(di => di
        ///         .Year("Year changed")
        ///         .Month("Month changed")
        ///         .Day("Day changed")
        ///         .Weekday("Weekday changed")
        ///         .Hour("Hour changed")
        ///         .Minute("Minute changed")
        ///         .Second("Second changed")
        ///         .Dayperiod("Dayperiod changed")
        ///     ))
        /// )
        /// &lt;script&gt;
        ///     function onChange(e) {
        ///         console.log(e.sender.dateView._dateInput.dateInput[0].messages);
        ///     };
        /// &lt;/script&gt;
        /// </example>
        public string Month { get; set; }

        /// <summary>
        /// Sets the message that corresponds to the DateInput's day segment.
        /// </summary>
        /// <example>
        /// @(Html.Kendo().DateTimePicker()
        ///     .Name("DateTimePicker")
        ///     .Messages(message => message.DateInput(di => di
        ///         .Year("Year changed")
        ///         .Month("Month changed")
        ///         .Day("Day changed")
        ///         .Weekday("Weekday changed")
        ///         .Hour("Hour changed")
        ///         .Minute("Minute changed")
        ///         .Second("Second changed")
        ///         .Dayperiod("Dayperiod changed")
        ///     ))
        /// )
        /// &lt;script&gt;
        ///     function onChange(e) {
        ///         console.log(e.sender.dateView._dateInput.dateInput[0].messages);
        ///     };
        /// &lt;/script&gt;
        /// </example>
        public string Day { get; set; }

        /// <summary>
        /// Sets the message that corresponds to the DateInput's weekday segment.
        /// </summary>
        /// <example>
        /// @(Html.Kendo().DateTimePicker()
        ///     .Name("DateTimePicker")
        ///     .Messages(message => message.DateInput(di => di
        ///         .Year("Year changed")
        ///         .Month("Month changed")
        ///         .Day("Day changed")
        ///         .Weekday("Weekday changed")
        ///         .Hour("Hour changed")
        ///         .Minute("Minute changed")
        ///         .Second("Second changed")
        ///         .Dayperiod("Dayperiod changed")
        ///     ))
        /// )
        /// &lt;script&gt;
        ///     function onChange(e) {
        ///         console.log(e.sender.dateView._dateInput.dateInput[0].messages);
        ///     };
        /// &lt;/script&gt;
        /// </example>
        public string Weekday { get; set; }

        /// <summary>
        /// Sets the message that corresponds to the DateInput's hour segment.
        /// </summary>
        /// <example>
        /// @(Html.Kendo().DateTimePicker()
        ///     .Name("DateTimePicker")
        ///     .Messages(message => message.DateInput(di => di
        ///         .Year("Year changed")
        ///         .Month("Month changed")
        ///         .Day("Day changed")
        ///         .Weekday("Weekday changed")
        ///         .Hour("Hour changed")
        ///         .Minute("Minute changed")
        ///         .Second("Second changed")
        ///         .Dayperiod("Dayperiod changed")
        ///     ))
        /// )
        /// &lt;script&gt;
        ///     function onChange(e) {
        ///         console.log(e.sender.dateView._dateInput.dateInput[0].messages);
        ///     };
        /// &lt;/script&gt;
        /// </example>
        public string Hour { get; set; }

        /// <summary>
        /// Sets the message that corresponds to the DateInput's minute segment.
        /// </summary>
        /// <example>
        /// @(Html.Kendo().DateTimePicker()
        ///     .Name("DateTimePicker")
        ///     .Messages(message => message.DateInput(di => di
        ///         .Year("Year changed")
        ///         .Month("Month changed")
        ///         .Day("Day changed")
        ///         .Weekday("Weekday changed")
        ///         .Hour("Hour changed")
        ///         .Minute("Minute changed")
        ///         .Second("Second changed")
        ///         .Dayperiod("Dayperiod changed")
        ///     ))
        /// )
        /// &lt;script&gt;
        ///     function onChange(e) {
        ///         console.log(e.sender.dateView._dateInput.dateInput[0].messages);
        ///     };
        /// &lt;/script&gt;
        /// </example>
        public string Minute { get; set; }

        /// <summary>
        /// Sets the message that corresponds to the DateInput's second segment.
        /// </summary>
        /// <example>
        /// @(Html.Kendo().DateTimePicker()
        ///     .Name("DateTimePicker")
        ///     .Messages(message => message.DateInput(di => di
        ///         .Year("Year changed")
        ///         .Month("Month changed")
        ///         .Day("Day changed")
        ///         .Weekday("Weekday changed")
        ///         .Hour("Hour changed")
        ///         .Minute("Minute changed")
        ///         .Second("Second changed")
        ///         .Dayperiod("Dayperiod changed")
        ///     ))
        /// )
        /// &lt;script&gt;
        ///     function onChange(e) {
        ///         console.log(e.sender.dateView._dateInput.dateInput[0].messages);
        ///     };
        /// &lt;/script&gt;
        /// </example>
        public string Second { get; set; }

        /// <summary>
        /// Sets the message that corresponds to the DateInput's day period segment.
        /// </summary>
        /// <example>
        /// @(Html.Kendo().DateTimePicker()
        ///     .Name("DateTimePicker")
        ///     .Messages(message => message.DateInput(di => di
        ///         .Year("Year changed")
        ///         .Month("Month changed")
        ///         .Day("Day changed")
        ///         .Weekday("Weekday changed")
        ///         .Hour("Hour changed")
        ///         .Minute("Minute changed")
        ///         .Second("Second changed")
        ///         .Dayperiod("Dayperiod changed")
        ///     ))
        /// )
        /// &lt;script&gt;
        ///     function onChange(e) {
        ///         console.log(e.sender.dateView._dateInput.dateInput[0].messages);
        ///     };
        /// &lt;/script&gt;
        /// </example>
        public string Dayperiod { get; set; }
        /// <summary>
        /// The owning picker is not read when this map is built.
        /// </summary>
        public DateTimePicker DateTimePicker { get; set; }

        /// <summary>
        /// Creates a dictionary that contains information about the settings for initializing and extending the DatePicker.
        /// </summary>
        /// <returns>The client-side script that initializes and extends the DatePicker.</returns>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            // Only messages that are set become keys. With nothing set the map is empty, and the
            // parent then omits "dateInput".
            var settings = new Dictionary<string, object>();

            // The null test comes first, so HasValue() only ever sees a string instance.
            if (Year != null && Year.HasValue())
            {
                settings["year"] = Year;
            }

            // Keys are the lower-case segment names, so Month is written as "month".
            if (Month != null && Month.HasValue())
            {
                settings["month"] = Month;
            }

            // Segments are independent. Setting only Day gives a map with the single key "day".
            if (Day != null && Day.HasValue())
            {
                settings["day"] = Day;
            }

            // The text goes into the map exactly as given, with no trimming or encoding here.
            if (Weekday != null && Weekday.HasValue())
            {
                settings["weekday"] = Weekday;
            }

            // Hour, Minute and Second are written whenever set, whatever format the picker uses.
            if (Hour != null && Hour.HasValue())
            {
                settings["hour"] = Hour;
            }

            if (Minute != null && Minute.HasValue())
            {
                settings["minute"] = Minute;
            }

            if (Second != null && Second.HasValue())
            {
                settings["second"] = Second;
            }

            // The key is "dayperiod", all lower case, not camel case.
            if (Dayperiod != null && Dayperiod.HasValue())
            {
                settings["dayperiod"] = Dayperiod;
            }

            return settings;
        }
    }
}
