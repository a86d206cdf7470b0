using Kendo.Mvc.Extensions;
using System.Collections.Generic;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Enabled and Grid are held but never written by this class. The owning settings class sends
    /// Enabled as a bare value only when this dictionary comes back empty.
    /// </summary>
    public class GridSmartBoxAiAssistantSettingsHistorySettings<T> where T : class
    {
        /// <summary>
        /// Serializes settings into Dictionary.
        /// </summary>
        /// <returns>A Dictionary of the settings.</returns>
        public Dictionary<string, object> Serialize()
        {
            return this.SerializeSettings();
        }

        /// <summary>
        /// Sets the maximum number of items that will be kept in the History.Once there are more items than the specified value, the oldest items will be automatically `popped` out when new items are `pushed` in.Setting this value to a number smaller than 0 or not specifying it at all will result to an unlimited number of items being kept (and the `size` property returning a JavaScript `undefined`).
        /// </summary>
        public double? Size
        {
            get;
            set;
        }

        /// <summary>
        /// Defines a parseable format string for the timestamp of each history item. You can use ` `, `,`, `.`, `-`, `/`, `:` as separators, which will not be changed. For example, passing `'hh,dd/MM/y tt'` will produce `'10,20/06/2026 PM'` if the current local date and time are 20th of June, 2026 10 in the evening.
        /// </summary>
        public string TimestampFormat
        {
            get;
            set;
        }

        public bool? Enabled
        {
            get;
            set;
        }

        public Kendo.Mvc.UI.Grid<T> Grid
        {
            get;
            set;
        }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // Size passes through unchecked. A negative value is sent as given, and the Size
            // summary describes that as unlimited.
            if (Size.HasValue)
                {
                      settings["size"] = Size;
            }

            // An empty format string is left out the same as null.
            if (this.TimestampFormat?.HasValue() == true)
                {
                      settings["timestampFormat"] = TimestampFormat;
            }
            return settings;
        }
    }
}
