/*
 * Describes one Citation source with a URL, a title and a description. Serialize copies each
 * string under url, title or description only when HasValue holds for it, so a source with none
 * set serializes to an empty object.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Represents a source of the Citation.
    /// </summary>
    public class CitationSource : JsonObject
    {
        public CitationSource()
        {
        }

        public string Url { get; set; }

        public string Title { get; set; }

        public string Description { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Url.HasValue())
            {
                json["url"] = Url;
            }

            if (Title.HasValue())
            {
                json["title"] = Title;
            }

            if (Description.HasValue())
            {
                json["description"] = Description;
            }
        }
    }
}
