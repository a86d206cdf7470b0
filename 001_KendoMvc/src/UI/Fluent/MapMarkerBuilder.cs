/*
 * Fills in one MapMarker that the marker factory has already added to the map. Each setter writes
 * straight to that marker and returns the builder for chaining.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the options of a map marker.
    /// </summary>
    public class MapMarkerBuilder : IHideObjectMembers
    {
        private readonly MapMarker marker;

        public MapMarkerBuilder(MapMarker marker)
        {
            this.marker = marker;
        }

        public MapMarkerBuilder Location(double latitude, double longitude)
        {
            // Stores latitude first and longitude second, as a two-element array.
            marker.Location = new[] { latitude, longitude };
            return this;
        }

        public MapMarkerBuilder Title(string value)
        {
            marker.Title = value;
            return this;
        }

        public MapMarkerBuilder Shape(MapMarkersShape value)
        {
            marker.Shape = value;
            return this;
        }
    }
}
