namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the options of a map layer.
    /// </summary>
    public class MapLayerBuilder : IHideObjectMembers
    {
        private readonly MapLayer layer;

        public MapLayerBuilder(MapLayer layer)
        {
            this.layer = layer;
        }

        /// <summary>
        /// The layer type, e.g. "tile", "shape", "bubble", "marker" or "bing".
        /// </summary>
        public MapLayerBuilder Type(string value)
        {
            layer.Type = value;
            return this;
        }

        public MapLayerBuilder UrlTemplate(string value)
        {
            layer.UrlTemplate = value;
            return this;
        }

        public MapLayerBuilder Subdomains(params string[] value)
        {
            layer.Subdomains = value;
            return this;
        }

        public MapLayerBuilder Attribution(string value)
        {
            layer.Attribution = value;
            return this;
        }

        public MapLayerBuilder Opacity(double value)
        {
            layer.Opacity = value;
            return this;
        }
    }
}
