/*
 * Holds the grid's selection options and turns them into a dictionary; the nullable flags are
 * written only when set, and Enabled is not serialized here.
 */
using System.Collections.Generic;
using System.Linq;


namespace Kendo.Mvc.UI
{
    public class GridSelectableSettings
    {
        public GridSelectableSettings()
        {
            Mode = GridSelectionMode.Single;
            Type = GridSelectionType.Row;
            CellAggregates = new List<GridSelectionAggregateType>();

        }

        public bool Enabled
        {
            get;
            set;
        }

        public GridSelectionMode Mode
        {
            get;
            set;
        }

        public GridSelectionType Type
        {
            get;
            set;
        }

        public bool? IgnoreOverlapped
        {
            get;
            set;
        }

        public bool? DragToSelect
        {
            get;
            set;
        }

        public bool? CheckboxSelection
        {
            get;
            set;
        }

        public bool? EnabledCellAggregates
        {
            get;
            set;
        }

        public List<GridSelectionAggregateType> CellAggregates
        {
            get;
            set;
        }

        public IDictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();


            // The mode key is always written, joining the serialized mode and type with a comma,
            // so the defaults produce the Single value followed by the Row value.
            settings["mode"] = string.Format("{0}, {1}", Mode.Serialize(), Type.Serialize());
            
            if (IgnoreOverlapped.HasValue)
            {
                settings["ignoreOverlapped"] = IgnoreOverlapped.Value;
            }

            if (DragToSelect.HasValue)
            {
                settings["dragToSelect"] = DragToSelect.Value;
            }

            // The boolean flag wins: when EnabledCellAggregates has a value the CellAggregates
            // list is ignored even if non-empty, and only with the flag unset does a non-empty
            // list become a sequence.
            if (EnabledCellAggregates.HasValue)
            {
                settings["cellAggregates"] = EnabledCellAggregates.Value;
            }
            else if (CellAggregates.Count > 0)
            {
                // Select is not materialized, so the stored sequence is evaluated when the
                // dictionary is later enumerated and reflects the list as it is then.
                settings["cellAggregates"] = CellAggregates.Select(x => x.Serialize());
            }

            if (CheckboxSelection.HasValue)
            {
                settings["checkboxSelection"] = CheckboxSelection.Value;
            }

            return settings;
        }
    }
}
