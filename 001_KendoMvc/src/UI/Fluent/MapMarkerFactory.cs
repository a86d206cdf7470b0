/*
 * Each Add call appends a new MapMarker to the Map's Markers and returns a builder that edits that
 * same marker, so markers keep the order of the calls.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Adds markers to the map.
    /// </summary>
    public class MapMarkerFactory : IHideObjectMembers
    {
        private readonly Map map;

        public MapMarkerFactory(Map map)
        {
            this.map = map;
        }

        public MapMarkerBuilder Add()
        {
            var marker = new MapMarker();
            map.Markers.Add(marker);
            return new MapMarkerBuilder(marker);
        }
    }
}
