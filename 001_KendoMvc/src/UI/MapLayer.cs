/*
 * Holds one map layer's settings and fills a JSON dictionary with them. Each of type, URL
 * template, subdomains, attribution and opacity is written only when it is set, so an empty layer
 * adds no keys.
 */
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// A layer of the map, e.g. a "tile" layer drawn from a URL template.
    /// </summary>
    public class MapLayer : JsonObject
    {
        public string Type { get; set; }

        public string UrlTemplate { get; set; }

        public string[] Subdomains { get; set; }

        public string Attribution { get; set; }

        public double? Opacity { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Type.HasValue())
            {
                json["type"] = Type;
            }
            if (UrlTemplate.HasValue())
            {
                json["urlTemplate"] = UrlTemplate;
            }
            // Null and empty subdomain arrays are both left out.
            if (Subdomains != null && Subdomains.Any())
            {
                json["subdomains"] = Subdomains;
            }
            if (Attribution.HasValue())
            {
                json["attribution"] = Attribution;
            }
            if (Opacity.HasValue)
            {
                // Opacity is written as given, with no range check.
                json["opacity"] = Opacity;
            }
        }
    }
}
