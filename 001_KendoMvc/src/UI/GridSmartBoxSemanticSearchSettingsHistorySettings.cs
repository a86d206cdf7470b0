/*
 * Holds the semantic search history options and turns the ones that are set into a dictionary. The
 * parent semantic search settings nest it, or fall back to the Enabled flag when it is empty.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    public class GridSmartBoxSemanticSearchSettingsHistorySettings<T>

        where T : class
    {
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public double? Size { get; set; }
        public string TimestampFormat { get; set; }

        /// <summary>
        /// Not written by this class; the parent writes it as a bare boolean only when Size and
        /// TimestampFormat produced no entries.
        /// </summary>
        public bool? Enabled { get; set; }

        public Grid<T> Grid { get; set; }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var json = new Dictionary<string, object>();
            if (Size.HasValue)
            {
                json["size"] = Size;
            }
            if (TimestampFormat.HasValue())
            {
                json["timestampFormat"] = TimestampFormat;
            }
            return json;
        }
    }
}
