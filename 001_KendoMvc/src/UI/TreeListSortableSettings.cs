using Kendo.Mvc.Infrastructure;
using System.Collections.Generic;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the sortable settings
    /// </summary>
    public class TreeListSortableSettings<T> where T : class
    {
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Gets or sets whether the "clear-sorting" feature is enabled.
        /// </summary>
        public bool? AllowUnsort { get; set; }

        /// <summary>
        /// Gets or sets whether the sorting should be applied with multiple fields or only with one.
        /// </summary>
        public TreeListSortMode? Mode { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the sorting should be enabled.
        /// </summary>
        public bool? Enabled { get; set; }

        public TreeList<T> TreeList { get;  set; }

        /// <summary>
        /// A key is written only when its nullable value is set, so an untouched object serializes
        /// to an empty dictionary.
        /// </summary>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            Dictionary<string, object> settings = new Dictionary<string, object>();

            if (AllowUnsort.HasValue)
            {
                settings["allowUnsort"] = AllowUnsort;
            }
            if (Mode.HasValue)
            {
                // Mode goes through its Serialize extension, so the client gets the serialized
                // form rather than the enum value.
                settings["mode"] = Mode.Serialize();
            }

            return settings;
        }
    }
}
