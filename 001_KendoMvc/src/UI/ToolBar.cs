/*
 * Holds the ToolBar widget's settings and writes them out. It writes a div carrying the id and
 * HTML attributes, then a client "ToolBar" start-up call for the selector. The options for that
 * call come from Serialize, which starts from the base settings and adds only the options that
 * were given. Overflow settings and the item list are always created by the constructor, so
 * callers fill them in place rather than replacing them.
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
    /// The ToolBar widget: its element and the client options that were set.
    /// </summary>
    public class ToolBar : WidgetBase
    {
        public ToolBar(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer)
        {
            UrlGenerator = urlGenerator;
            // Both objects are created here, and their setters are private, so Serialize never
            // meets a null Overflow or Items.
            Overflow = new ToolBarOverflowSettings();
            Items = new List<ToolBarItem>();
        }

        public IUrlGenerator UrlGenerator { get; private set; }

        public bool? Resizable { get; set; }

        public bool? Navigatable { get; set; }

        public ComponentSize? Size { get; set; }

        public FillMode? FillMode { get; set; }

        public ToolBarOverflowSettings Overflow { get; private set; }

        public List<ToolBarItem> Items { get; private set; }

        public override void WriteInitializationScript(TextWriter writer)
        {
            writer.Write(Initializer.Initialize(Selector, "ToolBar", Serialize()));
            base.WriteInitializationScript(writer);
        }

        public override IDictionary<string, object> Serialize()
        {
            // Starts from the base settings, so keys added below replace any base entry with the
            // same name.
            var settings = base.Serialize();

            if (Resizable.HasValue)
            {
                settings["resizable"] = Resizable;
            }
            if (Navigatable.HasValue)
            {
                settings["navigatable"] = Navigatable;
            }
            if (Size.HasValue)
            {
                settings["size"] = Size.Serialize();
            }
            if (FillMode.HasValue)
            {
                settings["fillMode"] = FillMode.Serialize();
            }
            // The overflow settings are serialized first and written only when they produce at
            // least one entry; an untouched Overflow adds nothing.
            var overflowJson = Overflow.ToJson();
            if (overflowJson.Count > 0)
            {
                settings["overflow"] = overflowJson;
            }
            if (Items.Any())
            {
                // Select is deferred, so each item's ToJson runs when the sequence is enumerated
                // during script writing, not here.
                settings["items"] = Items.Select(item => item.ToJson());
            }
            return settings;
        }

        protected override void WriteHtml(TextWriter writer)
        {
            new HtmlElement("div")
                .Attribute("id", Id)
                .Attributes(HtmlAttributes)
                .WriteTo(writer);
            // The div is written before the base output.
            base.WriteHtml(writer);
        }
    }
}
