/*
 * Renders a Splitter as a div with one child div per pane, and writes the client script with its
 * options. Each pane carries two kinds of data. Its Content and HtmlAttributes go into the markup,
 * while its other options go into the panes array of the script. Both passes walk Panes in the
 * same order, so the nth child element and the nth JSON entry describe the same pane.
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
    /// The Splitter widget: its element and the client options that were set.
    /// </summary>
    public class Splitter : WidgetBase
    {
        public Splitter(ViewContext viewContext, IJavaScriptInitializer initializer)
            : base(viewContext, initializer)
        {
            Panes = new List<SplitterPane>();
        }

        public SplitterOrientation? Orientation { get; set; }

        public List<SplitterPane> Panes { get; private set; }

        public override void WriteInitializationScript(TextWriter writer)
        {
            writer.Write(Initializer.Initialize(Selector, "Splitter", Serialize()));
            base.WriteInitializationScript(writer);
        }

        public override IDictionary<string, object> Serialize()
        {
            var settings = base.Serialize();

            if (Orientation.HasValue)
            {
                settings["orientation"] = Orientation.Serialize();
            }
            if (Panes.Any())
            {
                // An empty pane list leaves the key out; otherwise each pane's ToJson result is
                // included in list order.
                settings["panes"] = Panes.Select(item => item.ToJson());
            }
            return settings;
        }

        protected override void WriteHtml(TextWriter writer)
        {
            // The outer div carries the widget id and the user's attributes; the panes are
            // appended to it below.
            var html = new HtmlElement("div")
                .Attribute("id", Id)
                .Attributes(HtmlAttributes);

            // Each pane becomes a child element holding its content, in the order the panes were added.
            foreach (var pane in Panes)
            {
                new HtmlElement("div")
                    .Attributes(pane.HtmlAttributes)
                    .Html(pane.Content ?? string.Empty)
                    .AppendTo(html);
            }

            html.WriteTo(writer);
            base.WriteHtml(writer);
        }
    }
}
