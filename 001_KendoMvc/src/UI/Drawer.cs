/*
 * Configures the Drawer widget on the server and emits it in two parts. WriteHtml hands the widget
 * to DrawerHtmlBuilder for the markup. WriteInitializationScript passes the options dictionary
 * from Serialize to the JavaScript initializer under the name "Drawer". Serialize starts from the
 * base widget's settings and adds only the options that were set, so unset nullable flags and
 * empty strings leave the client defaults in place.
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
    /// The Drawer widget: its element and the client options that were set.
    /// </summary>
    public class Drawer : WidgetBase
    {
        public Drawer(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer)
        {
            UrlGenerator = urlGenerator;
            // Items and Content start empty rather than null, so Serialize can call Any on Items
            // without a null check.
            Items = new List<DrawerItem>();
            Content = new HtmlTemplate();
        }

        public IUrlGenerator UrlGenerator { get; private set; }

        public string Mode { get; set; }

        public string Position { get; set; }

        public bool? Mini { get; set; }

        public bool? SwipeToOpen { get; set; }

        public bool? AutoCollapse { get; set; }

        public bool? Navigatable { get; set; }

        public string ExpandMode { get; set; }

        public double? Width { get; set; }

        public string Template { get; set; }

        public List<DrawerItem> Items { get; private set; }

        public HtmlTemplate Content { get; private set; }

        public override void WriteInitializationScript(TextWriter writer)
        {
            // The Drawer's own initialization call is written before whatever the base class
            // appends.
            writer.Write(Initializer.Initialize(Selector, "Drawer", Serialize()));
            base.WriteInitializationScript(writer);
        }

        public override IDictionary<string, object> Serialize()
        {
            var settings = base.Serialize();

            if (Mode.HasValue())
            {
                settings["mode"] = Mode;
            }
            if (Position.HasValue())
            {
                settings["position"] = Position;
            }
            // Nullable flags are written whenever they are set, so an explicit false still reaches
            // the client; only null is skipped.
            if (Mini.HasValue)
            {
                settings["mini"] = Mini;
            }
            if (SwipeToOpen.HasValue)
            {
                settings["swipeToOpen"] = SwipeToOpen;
            }
            if (AutoCollapse.HasValue)
            {
                settings["autoCollapse"] = AutoCollapse;
            }
            if (Navigatable.HasValue)
            {
                settings["navigatable"] = Navigatable;
            }
            if (ExpandMode.HasValue())
            {
                settings["expandMode"] = ExpandMode;
            }
            if (Width.HasValue)
            {
                settings["width"] = Width;
            }
            if (Template.HasValue())
            {
                settings["template"] = Template;
            }
            if (Items.Any())
            {
                // Select is lazy, so each item's ToJson runs when the sequence is enumerated
                // rather than at this line; an empty list omits the key entirely.
                settings["items"] = Items.Select(item => item.ToJson());
            }
            return settings;
        }

        protected override void WriteHtml(TextWriter writer)
        {
            // The builder produces the element tree and writes it, and base.WriteHtml runs only
            // after the Drawer's markup is out.
            new DrawerHtmlBuilder(this)
                .Build()
                .WriteTo(writer);
            base.WriteHtml(writer);
        }
    }
}
