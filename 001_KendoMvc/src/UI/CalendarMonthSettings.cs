namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    using System.ComponentModel.DataAnnotations;
    using Microsoft.AspNetCore.Mvc.ModelBinding;
    using Microsoft.Extensions.DependencyInjection;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Represents the settings for the CalendarMonth of the Calendar.
    /// </summary>
    public class CalendarMonthSettings
    {
        /// <summary>
        /// Generates the client-side configuration object.
        /// </summary>
        /// <returns>The generated JSON</returns>
        public Dictionary<string, object> Serialize()
        {
            // Only properties that were set become keys, so the browser widget keeps its own
            // defaults for the rest.
            return SerializeSettings();
        }
        /// <summary>
        /// Sets the content to display in a CalendarMonth cell when there is an
        /// event in that cell. The content must render a single table-cell element,
        /// unless content is null. In this case Kendo UI will render the cell content
        /// for the cells that contain model events.
        /// </summary>
        public string Content { get; set; }
        /// <summary>
        /// Sets the content to display in a CalendarMonth cell when there are no
        /// events in that cell. The content must render a single table-cell element,
        /// unless content is null. In this case Kendo UI will render an empty cell
        /// for the cells that do not contain model events.
        /// </summary>
        public string Empty { get; set; }
        /// <summary>
        /// The parent Calendar instance.
        /// </summary>
        public Calendar Calendar { get; set; }

        /// <summary>
        /// Serializes the settings.
        /// </summary>
        /// <returns>The generated JSON</returns>
        protected Dictionary<string, object> SerializeSettings()
        {
            // Unlike the chart wizard settings, this method is not virtual, so a subclass cannot
            // replace what gets serialized.
            var result = new Dictionary<string, object>();

            // A null Content is skipped, which leaves the event cell content to the widget. Empty
            // below follows the same rule for cells without events.
            if (Content?.HasValue() == true)
            {
                result["content"] = Content;
            }
            if (Empty?.HasValue() == true)
            {
                result["empty"] = Empty;
            }

            return result;
        }
    }
}
