/*
 * Holds one map marker's location, title and shape and writes each into a JSON dictionary only
 * when it is set. The shape goes out as the client name its Serialize extension returns.
 */
using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// A marker of the map at a [latitude, longitude] location.
    /// </summary>
    public class MapMarker : JsonObject
    {
        public double[] Location { get; set; }

        public string Title { get; set; }

        public MapMarkersShape? Shape { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            // Null and empty locations are both skipped.
            if (Location != null && Location.Length > 0)
            {
                json["location"] = Location;
            }
            if (Title.HasValue())
            {
                json["title"] = Title;
            }
            if (Shape.HasValue)
            {
                json["shape"] = Shape.Value.Serialize();
            }
        }
    }
}
