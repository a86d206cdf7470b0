/*
 * Builds the reorderable options for columns and rows from its own Enabled flag and the nested row
 * settings.
 */
using System.Collections.Generic;
using System.Linq;

namespace Kendo.Mvc.UI
{
    public class GridReorderableSettings
    {
        public GridReorderableSettings()
        {
            Rows = new GridReorderableRowsSettings();
        }

        public bool Enabled
        {
            get;
            set;
        }

        public GridReorderableRowsSettings Rows
        {
            get; private set;
        }
        
        public IDictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            if (Enabled)
            {
                settings["columns"] = true;
            }

            if (Rows.Enabled)
            {
                settings["rows"] = true;
            }

            // This runs after the rows flag, so a non-empty row dictionary replaces the plain
            // true; e.g. ClickMoveClick false yields rows = {clickMoveClick: false} whether or not
            // Rows.Enabled is set.
            var rowSettings = Rows.Serialize();
            if (rowSettings.Any())
            {
                settings["rows"] = rowSettings;
            }
            
            return settings;
        }
    }
}
