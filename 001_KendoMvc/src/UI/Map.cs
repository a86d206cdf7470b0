/*
 * Renders the map as an empty div with the widget's id and attributes, and writes a client
 * initializer from Serialize. Serialize takes the base class's dictionary and adds the center, the
 * three zoom values, and the layer and marker lists, each only when it is set or non-empty. The
 * layer and marker lists go out through ToJson. The lists are created in the constructor and have
 * private setters, so Serialize can call Any on them without null checks.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Kendo.Mvc.Infrastructure;
using Microsoft.AspNetCore.Mvc.Rendering;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The Map widget: a div and the client options that were set (center, zoom, layers, markers).
    /// </summary>
    public class Map : WidgetBase
    {
        public Map(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer)
        {
            UrlGenerator = urlGenerator;
            Layers = new List<MapLayer>();
            Markers = new List<MapMarker>();
        }

        public IUrlGenerator UrlGenerator { get; private set; }

        public double[] Center { get; set; }

        public double? Zoom { get; set; }

        public double? MinZoom { get; set; }

        public double? MaxZoom { get; set; }

        public List<MapLayer> Layers { get; private set; }

        public List<MapMarker> Markers { get; private set; }

        public override void WriteInitializationScript(TextWriter writer)
        {
            writer.Write(Initializer.Initialize(Selector, "Map", Serialize()));
            base.WriteInitializationScript(writer);
        }

        public override IDictionary<string, object> Serialize()
        {
            var settings = base.Serialize();

            if (Center != null && Center.Length > 0)
            {
                // Null and empty arrays are both skipped. Any other length is written as given,
                // with no check for exactly two coordinates.
                settings["center"] = Center;
            }
            if (Zoom.HasValue)
            {
                // The zoom values are written as set, with no check that Zoom lies between MinZoom
                // and MaxZoom.
                settings["zoom"] = Zoom;
            }
            if (MinZoom.HasValue)
            {
                settings["minZoom"] = MinZoom;
            }
            if (MaxZoom.HasValue)
            {
                settings["maxZoom"] = MaxZoom;
            }
            if (Layers.Any())
            {
                settings["layers"] = Layers.ToJson();
            }
            if (Markers.Any())
            {
                settings["markers"] = Markers.ToJson();
            }
            return settings;
        }

        protected override void WriteHtml(TextWriter writer)
        {
            new HtmlElement("div")
                .Attribute("id", Id)
                .Attributes(HtmlAttributes)
                .WriteTo(writer);
            base.WriteHtml(writer);
        }
    }
}
