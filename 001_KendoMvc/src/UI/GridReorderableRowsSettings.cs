/*
 * Holds row-reordering options; Serialize writes only clickMoveClick, and only when it has a
 * value, while Enabled is read by GridReorderableSettings instead of being serialized here.
 */
using System.Collections.Generic;


namespace Kendo.Mvc.UI
{
    public class GridReorderableRowsSettings
    {
        public bool Enabled
        {
            get;
            set;
        }
        
        public bool? ClickMoveClick
        {
            get;
            set;
        }

        public IDictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            if (ClickMoveClick.HasValue)
            {
                settings["clickMoveClick"] = ClickMoveClick.Value;
            }

            return settings;
        }
    }
}
