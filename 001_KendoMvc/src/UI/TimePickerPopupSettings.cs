/*
 * Builds a time picker's popup options as a dictionary, adding "appendTo", "origin" and "position"
 * only when each is set.
 */
using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public class TimePickerPopupSettings
    {
        public string AppendTo { get; set; }

        public string Origin { get; set; }

        public string Position { get; set; }

        public TimePicker TimePicker { get; set; }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // Each value is checked for null before the HasValue extension call. A value that
            // fails either test is left out.
            if (AppendTo != null && AppendTo.HasValue())
                settings["appendTo"] = AppendTo;

            if (Origin != null && Origin.HasValue())
                settings["origin"] = Origin;

            if (Position != null && Position.HasValue())
                settings["position"] = Position;

            return settings;
        }
    }
}
