/*
 * Renders a tile layout element and emits the script that starts the client TileLayout with its
 * options. Serialize adds each set option to the dictionary from the base class, nesting the
 * reorder settings and the container list only when they hold something. WriteInitializationScript
 * hands that dictionary to the initializer, and WriteHtml delegates the markup to
 * TileLayoutHtmlBuilder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The TileLayout widget: its element and the client options that were set.
    /// </summary>
    public class TileLayout : WidgetBase
    {
        public TileLayout(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer)
        {
            UrlGenerator = urlGenerator;
            // Reorderable and Containers are created empty here, so Serialize can read them
            // without null checks.
            Reorderable = new TileLayoutReorderableSettings();
            Containers = new List<TileLayoutContainer>();
        }

        public IUrlGenerator UrlGenerator { get; private set; }

        public int? Columns { get; set; }

        public string ColumnsWidth { get; set; }

        public string RowsHeight { get; set; }

        public string Height { get; set; }

        public string Width { get; set; }

        public bool? Resizable { get; set; }

        public bool? Navigatable { get; set; }

        public TileLayoutReorderableSettings Reorderable { get; private set; }

        public List<TileLayoutContainer> Containers { get; private set; }

        public override void WriteInitializationScript(TextWriter writer)
        {
            writer.Write(Initializer.Initialize(Selector, "TileLayout", Serialize()));
            base.WriteInitializationScript(writer);
        }

        public override IDictionary<string, object> Serialize()
        {
            // Options are written onto the base class's dictionary, so its entries stay and a
            // same-named key set here replaces the earlier value.
            var settings = base.Serialize();

            if (Columns.HasValue)
            {
                settings["columns"] = Columns;
            }
            if (ColumnsWidth.HasValue())
            {
                settings["columnsWidth"] = ColumnsWidth;
            }
            if (RowsHeight.HasValue())
            {
                settings["rowsHeight"] = RowsHeight;
            }
            if (Height.HasValue())
            {
                settings["height"] = Height;
            }
            if (Width.HasValue())
            {
                settings["width"] = Width;
            }
            if (Resizable.HasValue)
            {
                settings["resizable"] = Resizable;
            }
            if (Navigatable.HasValue)
            {
                settings["navigatable"] = Navigatable;
            }
            // When the reorder settings produce no entries, the "reorderable" key is left out.
            var reorderableJson = Reorderable.ToJson();
            if (reorderableJson.Count > 0)
            {
                settings["reorderable"] = reorderableJson;
            }
            if (Containers.Any())
            {
                // Select is deferred, so each container's ToJson runs when the sequence is
                // enumerated, not here.
                settings["containers"] = Containers.Select(item => item.ToJson());
            }
            return settings;
        }

        protected override void WriteHtml(TextWriter writer)
        {
            // The builder produces the element tree, which is written before the base class's own
            // output.
            new TileLayoutHtmlBuilder(this)
                .Build()
                .WriteTo(writer);
            base.WriteHtml(writer);
        }
    }
}
