/*
 * Each Add call appends a new MapLayer to the Map's Layers and returns a builder bound to that
 * same layer.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Adds layers to the map.
    /// </summary>
    public class MapLayerFactory : IHideObjectMembers
    {
        private readonly Map map;

        public MapLayerFactory(Map map)
        {
            this.map = map;
        }

        public MapLayerBuilder Add()
        {
            var layer = new MapLayer();
            map.Layers.Add(layer);
            return new MapLayerBuilder(layer);
        }
    }
}
