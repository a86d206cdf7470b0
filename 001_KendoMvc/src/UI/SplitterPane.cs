/*
 * Holds one pane's settings for the Splitter. Content and HtmlAttributes feed the pane's element,
 * and Serialize writes the remaining options into the JSON the client reads. Each option is added
 * only when set. Size, Min and Max are plain strings passed through unchanged, so no unit or range
 * is checked here.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// One pane of the Splitter: its client options, and the content and attributes of its element.
    /// </summary>
    public class SplitterPane : JsonObject
    {
        public SplitterPane()
        {
            // The attribute dictionary starts empty and has a private setter, so callers add
            // entries to it rather than replace it.
            HtmlAttributes = new Dictionary<string, object>();
        }

        public IDictionary<string, object> HtmlAttributes { get; private set; }

        /// <summary>
        /// Content is never serialized; Splitter writes it as the inner HTML of the pane's div.
        /// </summary>
        public string Content { get; set; }

        public string LoadContentFrom { get; set; }

        public string Size { get; set; }

        public string Min { get; set; }

        public string Max { get; set; }

        public bool? Collapsible { get; set; }

        public bool? Collapsed { get; set; }

        public bool? Resizable { get; set; }

        public bool? Scrollable { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (LoadContentFrom.HasValue())
            {
                // LoadContentFrom is sent under the client key contentUrl.
                json["contentUrl"] = LoadContentFrom;
            }

            if (Size.HasValue())
            {
                json["size"] = Size;
            }

            if (Min.HasValue())
            {
                json["min"] = Min;
            }

            if (Max.HasValue())
            {
                json["max"] = Max;
            }

            // These flags are nullable, so an explicit false is sent while null leaves the key
            // out.
            if (Collapsible.HasValue)
            {
                json["collapsible"] = Collapsible;
            }

            if (Collapsed.HasValue)
            {
                json["collapsed"] = Collapsed;
            }

            if (Resizable.HasValue)
            {
                json["resizable"] = Resizable;
            }

            if (Scrollable.HasValue)
            {
                json["scrollable"] = Scrollable;
            }
        }
    }
}
