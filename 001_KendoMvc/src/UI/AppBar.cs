/*
 * Renders an AppBar: WriteHtml emits its element through AppBarHtmlBuilder, and
 * WriteInitializationScript emits the client initialization call with the options from Serialize.
 * Serialize adds the items and the three enum options to the base widget settings, each only when
 * set, so unset options are left out.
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
    /// The AppBar widget: its element and the client options that were set.
    /// </summary>
    public class AppBar : WidgetBase
    {
        /// <summary>
        /// Keeps the URL generator and starts with an empty item list. Items has a private setter,
        /// so callers fill this list rather than replace it.
        /// </summary>
        public AppBar(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer)
        {
            UrlGenerator = urlGenerator;
            Items = new List<AppBarItem>();
        }

        public IUrlGenerator UrlGenerator { get; private set; }

        public List<AppBarItem> Items { get; private set; }

        public AppBarPosition? Position { get; set; }

        public AppBarPositionMode? PositionMode { get; set; }

        public AppBarThemeColor? ThemeColor { get; set; }

        public override void WriteInitializationScript(TextWriter writer)
        {
            writer.Write(Initializer.Initialize(Selector, "AppBar", Serialize()));
            base.WriteInitializationScript(writer);
        }

        public override IDictionary<string, object> Serialize()
        {
            var settings = base.Serialize();

            if (Items.Any())
            {
                // Select is deferred, so each item's ToJson runs only when this sequence is
                // enumerated, not here. Changes made to the list before then are included.
                settings["items"] = Items.Select(item => item.ToJson());
            }
            if (Position.HasValue)
            {
                settings["position"] = Position.Serialize();
            }
            if (PositionMode.HasValue)
            {
                settings["positionMode"] = PositionMode.Serialize();
            }
            if (ThemeColor.HasValue)
            {
                settings["themeColor"] = ThemeColor.Serialize();
            }
            return settings;
        }

        protected override void WriteHtml(TextWriter writer)
        {
            new AppBarHtmlBuilder(this)
                .Build()
                .WriteTo(writer);
            base.WriteHtml(writer);
        }
    }
}
