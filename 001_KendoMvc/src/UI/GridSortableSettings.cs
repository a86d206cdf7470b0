namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    /// <summary>
    /// Sorting of the grid; the single-column mode with unsorting allowed is the client's default
    /// and is left out.
    /// </summary>
    public class GridSortableSettings : JsonObject
    {
        public GridSortableSettings()
        {
            SortMode = GridSortMode.SingleColumn;
            AllowUnsort = true;
        }

        public bool Enabled { get; set; }

        public GridSortMode SortMode { get; set; }

        public bool AllowUnsort { get; set; }

        public bool ShowIndexes { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (SortMode != GridSortMode.SingleColumn)
            {
                json["mode"] = SortMode.Serialize();
            }

            if (!AllowUnsort)
            {
                json["allowUnsort"] = false;
            }

            if (ShowIndexes)
            {
                json["showIndexes"] = true;
            }
        }
    }
}
