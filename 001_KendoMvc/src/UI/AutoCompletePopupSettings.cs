/*
 * Turns the pop-up placement options of an auto-complete into a dictionary with a key for each
 * option that passes the HasValue check. Serialize delegates to the virtual SerializeSettings, and
 * an empty result makes the owning widget skip its popup key.
 */
using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Where the list of an auto-complete opens.
    /// </summary>
    public class AutoCompletePopupSettings
    {
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public string AppendTo { get; set; }

        public string Origin { get; set; }

        public string Position { get; set; }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            if (AppendTo.HasValue())
            {
                settings["appendTo"] = AppendTo;
            }

            if (Origin.HasValue())
            {
                settings["origin"] = Origin;
            }

            if (Position.HasValue())
            {
                settings["position"] = Position;
            }

            return settings;
        }
    }
}
