/*
 * Holds the Citation's own SVG icon name and optional variant. Serialize writes name when HasValue
 * is true and writes variant, converted by its Serialize extension, when it is set, leaving out
 * whatever is unset.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Represents the SVG icon of the Citation.
    /// </summary>
    public class CitationSvgIconSettings : JsonObject
    {
        public CitationSvgIconSettings()
        {
        }

        public string Name { get; set; }

        public IconVariant? Variant { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Name.HasValue())
            {
                json["name"] = Name;
            }

            if (Variant.HasValue)
            {
                json["variant"] = Variant.Serialize();
            }
        }
    }
}
