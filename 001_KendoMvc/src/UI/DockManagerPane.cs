/*
 * Describes one pane of a dock layout and writes it into the JSON dictionary its JsonObject base
 * passes in. Strings are written when they pass HasValue and the two flags when not null. Child
 * panes are written through ToJson, so a tree of panes nests in the output.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// One pane of the DockManager: a split or tab pane holding panes, or a content pane.
    /// </summary>
    public class DockManagerPane : JsonObject
    {
        public DockManagerPane()
        {
            // Panes starts as an empty list; Serialize calls Any on it, so it must not be set to
            // null.
            Panes = new List<DockManagerPane>();
        }

        public string Id { get; set; }

        public string Type { get; set; }

        public string Orientation { get; set; }

        public string Title { get; set; }

        public string Content { get; set; }

        public string Size { get; set; }

        public bool? Closeable { get; set; }

        public bool? Unpinnable { get; set; }

        public List<DockManagerPane> Panes { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Id.HasValue())
            {
                json["id"] = Id;
            }

            if (Type.HasValue())
            {
                json["type"] = Type;
            }

            if (Orientation.HasValue())
            {
                json["orientation"] = Orientation;
            }

            if (Title.HasValue())
            {
                json["title"] = Title;
            }

            if (Content.HasValue())
            {
                json["content"] = Content;
            }

            if (Size.HasValue())
            {
                json["size"] = Size;
            }

            // A false flag has a value and is written, so Closeable = false is sent; only null
            // leaves the key out.
            if (Closeable.HasValue)
            {
                json["closeable"] = Closeable;
            }

            if (Unpinnable.HasValue)
            {
                json["unpinnable"] = Unpinnable;
            }

            // A pane with no children writes no panes key rather than an empty array.
            if (Panes.Any())
            {
                json["panes"] = Panes.ToJson();
            }
        }
    }
}
