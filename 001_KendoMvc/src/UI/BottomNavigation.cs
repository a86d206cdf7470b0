/*
 * Renders the BottomNavigation as a nav element and writes the script that creates the client
 * widget from Serialize. Serialize builds on the base settings and adds each option only when it
 * holds a value. The items become a sequence of their JSON dictionaries when there is at least
 * one.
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
    /// The BottomNavigation widget: its element and the client options that were set.
    /// </summary>
    public class BottomNavigation : WidgetBase
    {
        public BottomNavigation(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer)
        {
            UrlGenerator = urlGenerator;
            // Items starts as an empty list with a private setter, so callers add to it rather
            // than replace it, and Serialize can test it without a null check.
            Items = new List<BottomNavigationItem>();
        }

        public IUrlGenerator UrlGenerator { get; private set; }

        public bool? Border { get; set; }

        public bool? Shadow { get; set; }

        public FillMode? FillMode { get; set; }

        public ThemeColor? ThemeColor { get; set; }

        public List<BottomNavigationItem> Items { get; private set; }

        public override void WriteInitializationScript(TextWriter writer)
        {
            writer.Write(Initializer.Initialize(Selector, "BottomNavigation", Serialize()));
            base.WriteInitializationScript(writer);
        }

        public override IDictionary<string, object> Serialize()
        {
            var settings = base.Serialize();

            if (Border.HasValue)
            {
                settings["border"] = Border;
            }
            if (Shadow.HasValue)
            {
                settings["shadow"] = Shadow;
            }
            if (FillMode.HasValue)
            {
                settings["fillMode"] = FillMode.Serialize();
            }
            if (ThemeColor.HasValue)
            {
                settings["themeColor"] = ThemeColor.Serialize();
            }
            if (Items.Any())
            {
                // Select is deferred, so each item's ToJson runs only when this sequence is
                // enumerated, not during Serialize.
                settings["items"] = Items.Select(item => item.ToJson());
            }
            return settings;
        }

        protected override void WriteHtml(TextWriter writer)
        {
            new HtmlElement("nav")
                .Attribute("id", Id)
                .Attributes(HtmlAttributes)
                .WriteTo(writer);
            base.WriteHtml(writer);
        }
    }
}
