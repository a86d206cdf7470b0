using System.Collections.Generic;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the recurrence editor summary messages of the Scheduler.
    /// </summary>
    public class SchedulerRecurrenceEditorSummaryMessages : JsonObject
    {
        /// <summary>
        /// These double as the omission test and, for "on" and "until", as the JSON key names.
        /// </summary>
        private const string DefaultOn = "on";
        private const string DefaultOnThe = "on the";
        private const string DefaultOnDay = "on day(s)";
        private const string DefaultUntil = "until";

        /// <summary>
        /// Creates a new instance of the <see cref="SchedulerRecurrenceEditorSummaryMessages"/> class.
        /// </summary>
        public SchedulerRecurrenceEditorSummaryMessages()
        {
            // Resource values are read once at construction, for the culture current on this
            // thread.
            On = Kendo.Mvc.Resources.Messages.Scheduler_Recurrence_Editor_Summary_On;
            OnThe = Kendo.Mvc.Resources.Messages.Scheduler_Recurrence_Editor_Summary_OnThe;
            OnDay = Kendo.Mvc.Resources.Messages.Scheduler_Recurrence_Editor_Summary_OnDay;
            Until = Kendo.Mvc.Resources.Messages.Scheduler_Recurrence_Editor_Summary_Until;
        }

        /// <summary>
        /// Gets or sets the 'on' label text.
        /// Used in recurring events summary "every month on 2, 5" where "on" is the label.
        /// </summary>
        public string On
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the 'onThe' label text.
        /// Used in recurring events summary "every month on the second Monday" where "on the" is the label.
        /// </summary>
        public string OnThe
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the 'onDay' label text.
        /// Used in recurring events summary "every year on day(s) 200, 245" where "on day(s)" is the label.
        /// </summary>
        public string OnDay
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the 'until' label text.
        /// Used in recurring events summary "until date" where "until" is the label.
        /// </summary>
        public string Until
        {
            get;
            set;
        }

        /// <summary>
        /// Called when it is time to serialize this instance.
        /// </summary>
        /// <param name="json">The JSON.</param>
        protected override void Serialize(IDictionary<string, object> json)
        {
            // Only texts that differ from the English defaults are sent, so an English page adds
            // no keys. A null property still differs and is written as null.
            if (On != DefaultOn)
            {
                // The key is the constant's text, "on", not a separate literal. Editing DefaultOn
                // would also rename the key the browser reads.
                json[DefaultOn] = On;
            }

            if (OnThe != DefaultOnThe)
            {
                json["onThe"] = OnThe;
            }

            if (OnDay != DefaultOnDay)
            {
                json["onDay"] = OnDay;
            }

            if (Until != DefaultUntil)
            {
                // As with "on", the key "until" comes from DefaultUntil, so that constant must
                // keep its current text.
                json[DefaultUntil] = Until;
            }
        }
    }
}
