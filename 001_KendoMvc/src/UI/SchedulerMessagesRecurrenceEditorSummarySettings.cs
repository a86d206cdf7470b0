using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the client-side localization settings for the summary texts in the recurrence editor of the Scheduler widget.
    /// </summary>
    public class SchedulerMessagesRecurrenceEditorSummarySettings<T> where T : class, ISchedulerEvent
    {
        /// <summary>
        /// Serializes the configuration settings to a dictionary that will be used to create the client-side component's configuration object.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public string On { get; set; }

        public string OnThe { get; set; }

        public string OnDay { get; set; }

        public string Until { get; set; }

        /// <summary>
        /// Not read during serialization; only the four texts are emitted.
        /// </summary>
        public Scheduler<T> Scheduler { get; set; }

        /// <summary>
        /// Serializes the configuration settings to a dictionary that will be used to create the client-side component's configuration object.
        /// </summary>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            // The keys are the camel-case names the browser-side scheduler expects for its summary
            // messages, so renaming one silently stops its override from applying.
            var settings = new Dictionary<string, object>();

            // A null or unset text is left out of the dictionary, so the browser-side default for
            // that message stays in effect; an empty dictionary means every default is kept.
            if (On?.HasValue() == true)
            {
                settings["on"] = On;
            }

            if (OnThe?.HasValue() == true)
            {
                settings["onThe"] = OnThe;
            }

            if (OnDay?.HasValue() == true)
            {
                settings["onDay"] = OnDay;
            }

            if (Until?.HasValue() == true)
            {
                settings["until"] = Until;
            }

            return settings;
        }
    }
}
