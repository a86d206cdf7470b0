/*
 * Renders a chip list widget. WriteHtml writes the markup from ChipListHtmlBuilder, and
 * WriteInitializationScript sends the serialized options to the initializer as "ChipList".
 * Serialize copies the events, then adds the removable flag, the items as a list of JSON objects,
 * and style enums converted to strings. Each is added only when set or non-empty.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public class ChipList : WidgetBase
    {
        public ChipList(Microsoft.AspNetCore.Mvc.Rendering.ViewContext viewContext, Kendo.Mvc.Infrastructure.IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer, null)
        {
            UrlGenerator = urlGenerator;
            // Items starts as an empty list so Serialize can call ToJson on it without a null
            // check.
            Items = new List<ChipListItem>();
        }

        internal IUrlGenerator UrlGenerator { get; private set; }

        public bool? Removable { get; set; }

        public List<ChipListItem> Items { get; set; }

        public ComponentSize? Size { get; set; }

        public ComponentSize? ItemSize { get; set; }

        public Rounded? Rounded { get; set; }

        public ChipFillMode? FillMode { get; set; }

        public ChipListSelectableMode? Selectable { get; set; }

        public override void WriteInitializationScript(TextWriter writer)
        {
            writer.Write(Initializer.Initialize(Selector, "ChipList", Serialize()));

            base.WriteInitializationScript(writer);
        }

        public override IDictionary<string, object> Serialize()
        {
            var json = new Dictionary<string, object>(Events);

            if (Removable != null)
            {
                json["removable"] = Removable;
            }

            var items = Items.ToJson();
            // An empty list leaves the "items" key out, so the client receives no items option.
            if (items.Any())
            {
                json["items"] = items;
            }

            if (Size.HasValue)
            {
                json["size"] = Size.Value.Serialize();
            }

            // ItemSize is sent under its own "itemSize" key, separate from the list's own "size".
            if (ItemSize.HasValue)
            {
                json["itemSize"] = ItemSize.Value.Serialize();
            }

            if (Rounded.HasValue)
            {
                json["rounded"] = Rounded.Value.Serialize();
            }

            if (FillMode.HasValue)
            {
                json["fillMode"] = FillMode.Value.Serialize();
            }

            if (Selectable.HasValue)
            {
                // The selection mode is sent as a string. For example, Multiple becomes
                // "multiple".
                json["selectable"] = Selectable.Value.Serialize();
            }

            return json;
        }

        protected override void WriteHtml(TextWriter writer)
        {
            var html = new ChipListHtmlBuilder(this).Build();

            html.WriteTo(writer);

            base.WriteHtml(writer);
        }
    }
}
