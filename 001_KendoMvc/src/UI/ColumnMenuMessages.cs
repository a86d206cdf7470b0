/*
 * Carries eight column-menu texts and turns them into a JSON object for the client, with each
 * property mapped to its camel-case key.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// The texts of the grid's column menu. Only the texts that are set are written; the client
    /// keeps its own for the rest.
    /// </summary>
    public class ColumnMenuMessages : JsonObject
    {
        public string Columns { get; set; }

        public string Filter { get; set; }

        public string SortAscending { get; set; }

        public string SortDescending { get; set; }

        public string Settings { get; set; }

        public string Done { get; set; }

        public string Lock { get; set; }

        public string Unlock { get; set; }

        /// <summary>
        /// Each text is added only when HasValue is true for it. For example, setting only Lock and
        /// Unlock produces just the lock and unlock keys, and setting none produces an empty
        /// object.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Columns.HasValue())
            {
                json["columns"] = Columns;
            }

            if (Filter.HasValue())
            {
                json["filter"] = Filter;
            }

            if (SortAscending.HasValue())
            {
                // SortAscending and SortDescending map to separate keys, so either one can be
                // overridden without the other.
                json["sortAscending"] = SortAscending;
            }

            if (SortDescending.HasValue())
            {
                json["sortDescending"] = SortDescending;
            }

            if (Settings.HasValue())
            {
                json["settings"] = Settings;
            }

            if (Done.HasValue())
            {
                json["done"] = Done;
            }

            if (Lock.HasValue())
            {
                json["lock"] = Lock;
            }

            if (Unlock.HasValue())
            {
                json["unlock"] = Unlock;
            }
        }
    }
}
