/*
 * Collects the clear and no-data texts of an auto-complete into a dictionary, adding each key only
 * when its text passes the HasValue check. With neither set, the result is empty and the owning
 * widget leaves out the messages key.
 */
using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The texts an auto-complete shows.
    /// </summary>
    public class AutoCompleteMessagesSettings
    {
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public string Clear { get; set; }

        public string NoData { get; set; }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            if (Clear.HasValue())
            {
                settings["clear"] = Clear;
            }

            if (NoData.HasValue())
            {
                settings["noData"] = NoData;
            }

            return settings;
        }
    }
}
