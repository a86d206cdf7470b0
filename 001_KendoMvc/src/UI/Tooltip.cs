/*
 * Holds the Tooltip widget's settings and writes a client "Tooltip" start-up call. No markup of
 * its own is emitted. The call targets Container when it is set and the widget's selector
 * otherwise. Container itself is never placed in the options. Serialize starts from the base
 * settings and adds only the options that were given. Three sources write the same "content" key
 * in a fixed order, so a later source replaces an earlier one.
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
    /// The Tooltip widget: its element and the client options that were set.
    /// </summary>
    public class Tooltip : WidgetBase
    {
        public Tooltip(ViewContext viewContext, IJavaScriptInitializer initializer, ViewDataDictionary viewData)
            : base(viewContext, initializer, viewData)
        {
            // Created here so Serialize can call HasValue on it. The setter is private, so it is
            // never replaced.
            ContentHandler = new ClientHandlerDescriptor();
        }

        public string Container { get; set; }

        public string Filter { get; set; }

        public string Content { get; set; }

        public ClientHandlerDescriptor ContentHandler { get; private set; }

        public string LoadContentFrom { get; set; }

        public string Position { get; set; }

        public string ShowOn { get; set; }

        public bool? AutoHide { get; set; }

        public bool? Callout { get; set; }

        public double? Width { get; set; }

        public double? Height { get; set; }

        public int? ShowAfter { get; set; }

        public int? Offset { get; set; }

        public TooltipThemeColor? ThemeColor { get; set; }

        public override void WriteInitializationScript(TextWriter writer)
        {
            // With Container set, the client widget attaches to that container instead of the
            // widget's own selector.
            writer.Write(Initializer.Initialize(Container.HasValue() ? Container : Selector, "Tooltip", Serialize()));
            base.WriteInitializationScript(writer);
        }

        public override IDictionary<string, object> Serialize()
        {
            // Keys added below replace any base entry of the same name.
            var settings = base.Serialize();

            if (Filter.HasValue())
            {
                settings["filter"] = Filter;
            }
            // Order matters for "content". Inline text comes first, a content handler replaces it,
            // and a LoadContentFrom URL replaces both. For example, Content "Hi" plus a handler
            // sends the handler.
            if (Content.HasValue())
            {
                settings["content"] = Content;
            }
            if (ContentHandler.HasValue())
            {
                settings["content"] = ContentHandler;
            }
            if (Position.HasValue())
            {
                settings["position"] = Position;
            }
            if (ShowOn.HasValue())
            {
                settings["showOn"] = ShowOn;
            }
            if (AutoHide.HasValue)
            {
                settings["autoHide"] = AutoHide;
            }
            if (Callout.HasValue)
            {
                settings["callout"] = Callout;
            }
            // Width and Height go out as numbers, not CSS strings.
            if (Width.HasValue)
            {
                settings["width"] = Width;
            }
            if (Height.HasValue)
            {
                settings["height"] = Height;
            }
            // ShowAfter and Offset are written as given; this code applies no range check.
            if (ShowAfter.HasValue)
            {
                settings["showAfter"] = ShowAfter;
            }
            if (Offset.HasValue)
            {
                settings["offset"] = Offset;
            }
            if (ThemeColor.HasValue)
            {
                // The theme colour goes through its own Serialize mapping rather than ToString.
                settings["themeColor"] = ThemeColor.Serialize();
            }
            // A content URL is loaded by the client and replaces any inline content.
            if (LoadContentFrom.HasValue())
            {
                settings["content"] = new Dictionary<string, object> { { "url", LoadContentFrom } };
            }

            return settings;
        }

        protected override void WriteHtml(TextWriter writer)
        {
            // No element of its own: the widget is set up on an element that is already on the page.
            base.WriteHtml(writer);
        }
    }
}
