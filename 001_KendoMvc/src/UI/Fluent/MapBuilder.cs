/*
 * Sets the view options of the whole map and adds layers and markers through factories. Each
 * setter overwrites one Map property and returns the builder for chaining.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the options of the Map.
    /// </summary>
    public class MapBuilder : WidgetBuilderBase<Map, MapBuilder>, IHideObjectMembers
    {
        public MapBuilder(Map component) : base(component)
        {
        }

        public MapBuilder Center(double latitude, double longitude)
        {
            // Packs the coordinates into a two-element array, latitude first. For example,
            // Center(52.5, 13.4) stores [52.5, 13.4].
            Component.Center = new[] { latitude, longitude };
            return this;
        }

        public MapBuilder Zoom(double value)
        {
            Component.Zoom = value;
            return this;
        }

        public MapBuilder MinZoom(double value)
        {
            Component.MinZoom = value;
            return this;
        }

        public MapBuilder MaxZoom(double value)
        {
            Component.MaxZoom = value;
            return this;
        }

        public MapBuilder Layers(Action<MapLayerFactory> configurator)
        {
            // The factory gets the Map itself, so each Add inside the lambda appends to
            // Map.Layers. Calling Layers twice adds more layers instead of replacing the first
            // ones.
            configurator(new MapLayerFactory(Component));
            return this;
        }

        public MapBuilder Markers(Action<MapMarkerFactory> configurator)
        {
            configurator(new MapMarkerFactory(Component));
            return this;
        }
    }
}
