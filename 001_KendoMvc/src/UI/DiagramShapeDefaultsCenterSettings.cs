/*
 * Holds an optional center point and writes only the coordinates that are set. With X null and Y
 * 10, Serialize returns just y: 10, and with neither set it returns an empty dictionary.
 */
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The options DiagramShapeDefaultsCenterSettingsBuilder sets; only what is set is written.
    /// </summary>
    public class DiagramShapeDefaultsCenterSettings<TShapeModel, TConnectionModel>
        where TShapeModel : class
        where TConnectionModel : class
    {
        public double? X { get; set; }

        public double? Y { get; set; }

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            if (X.HasValue)
            {
                settings["x"] = X;
            }
            if (Y.HasValue)
            {
                settings["y"] = Y;
            }

            return settings;
        }
    }
}
