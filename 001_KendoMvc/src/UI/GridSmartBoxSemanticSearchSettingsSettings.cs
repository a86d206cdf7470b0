/*
 * Builds the smart box semantic search options as a dictionary of only the set values.
 * SerializeSettings adds enabled, placeholder and delay, then nests the history output under a
 * history key.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;

    public class GridSmartBoxSemanticSearchSettingsSettings<T> where T : class
    {
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public bool? Enabled { get; set; }
        public string Placeholder { get; set; }
        public double? Delay { get; set; }
        /// <summary>
        /// A single read-only instance, filled in place by configuration code before Serialize is
        /// called.
        /// </summary>
        public GridSmartBoxSemanticSearchSettingsHistorySettings<T> History { get; } = new GridSmartBoxSemanticSearchSettingsHistorySettings<T>();

        public Grid<T> Grid { get; set; }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var json = new Dictionary<string, object>();

            if (Enabled.HasValue)
            {
                json["enabled"] = Enabled;
            }
            if (Placeholder.HasValue())
            {
                json["placeholder"] = Placeholder;
            }
            if (Delay.HasValue)
            {
                json["delay"] = Delay;
            }

            var historySettingsJson = History.Serialize();
            // A non-empty history dictionary wins. Failing that, a set History.Enabled is written
            // as a bare boolean, such as history: true. Otherwise no history key appears.
            if (historySettingsJson.Any())
            {
                json["history"] = historySettingsJson;
            }
            else if (History.Enabled.HasValue)
            {
                json["history"] = History.Enabled;
            }

            return json;
        }
    }
}
