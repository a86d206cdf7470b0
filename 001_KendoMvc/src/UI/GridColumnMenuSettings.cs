/*
 * Writes the grid column menu options into the JSON dictionary given to Serialize, mostly emitting
 * values that differ from the constructor defaults. The column list settings go under "columns" as
 * an object when any were set, or otherwise as the bare Enabled flag. Messages are included only
 * when their own ToJson produced entries.
 */
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public class GridColumnMenuSettings : JsonObject
    {
        public GridColumnMenuSettings()
        {
            // Sortable and Filterable default to true, which is why Serialize writes them only
            // when false; Messages has a private setter, so the instance created here is the one
            // Serialize reads.
            AutoSize = false;
            Sortable = true;
            Filterable = true;
            Messages = new ColumnMenuMessages();
            Columns = new GridColumnMenuColumnsSettings();
        }

        public bool AutoSize { get; set; }
        
        public bool Enabled { get; set; }
        
        public bool Sortable { get; set; }
        
        public bool Filterable { get; set; }
        
        public GridColumnMenuColumnsSettings Columns { get; set; }

        public ColumnMenuMessages Messages { get; private set; }

        public string ComponentType { get; set; }

        public bool ClearAllFilters { get; set; }

        public AdaptiveMode? AdaptiveMode { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            var messages = Messages.ToJson();

            if (AutoSize)
            {
                json["autoSize"] = AutoSize;
            }

            if (messages.Any())
            {
                json["messages"] = messages;
            }

            if (!Sortable)
            {
                json["sortable"] = false;
            }

            if (!Filterable)
            {
                json["filterable"] = false;
            }

            if (ComponentType.HasValue())
            {
                json["componentType"] = ComponentType;
            }

            var columnsAsObject = Columns.SerializeSettings();

            // For example, Sort "asc" gives columns: {sort: "asc"}; with no sort or groups and
            // Enabled false it gives columns: false; with Enabled null, "columns" is omitted.
            if (columnsAsObject.Any())
            {
                json["columns"] = columnsAsObject;
            }
            else if (Columns.Enabled.HasValue)
            {
                json["columns"] = Columns.Enabled;
            }

            if (ClearAllFilters)
            {
                json["clearAllFilters"] = this.ClearAllFilters;
            }

            if (this.AdaptiveMode.HasValue)
            {
                json["adaptiveMode"] = this.AdaptiveMode?.Serialize();
            }
        }
    }
}
