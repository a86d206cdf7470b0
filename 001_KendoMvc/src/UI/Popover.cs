/*
 * Sets up a client Popover on an element that is already on the page and writes no markup of its
 * own. WriteInitializationScript targets the Container selector when one is set and falls back to
 * the widget's Selector otherwise. It passes the options that Serialize builds. Serialize starts
 * from the base widget settings and adds each option only when it has a value, so unset options
 * are left to the client. Each entry in Actions is a PopoverAction that turns itself into a JSON
 * dictionary through ToJson.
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
    /// The Popover widget: its element and the client options that were set.
    /// </summary>
    public class Popover : WidgetBase
    {
        public Popover(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer)
        {
            UrlGenerator = urlGenerator;
            // Actions starts as an empty list, so Serialize can call Any on it without a null
            // check. The list itself can't be replaced, but callers can add items to it.
            Actions = new List<PopoverAction>();
        }

        public IUrlGenerator UrlGenerator { get; private set; }

        public string Container { get; set; }

        public string Filter { get; set; }

        public string Header { get; set; }

        public string Body { get; set; }

        public string Position { get; set; }

        public string ShowOn { get; set; }

        public object Width { get; set; }

        public object Height { get; set; }

        public int? Offset { get; set; }

        public string ActionsLayout { get; set; }

        public List<PopoverAction> Actions { get; private set; }

        public override void WriteInitializationScript(TextWriter writer)
        {
            // Serialize runs at this point, so options must be set before the script is written.
            // For example, a Container of "#list" sends the script to "#list" instead of to
            // Selector.
            writer.Write(Initializer.Initialize(Container.HasValue() ? Container : Selector, "Popover", Serialize()));
            base.WriteInitializationScript(writer);
        }

        public override IDictionary<string, object> Serialize()
        {
            var settings = base.Serialize();

            if (Filter.HasValue())
            {
                settings["filter"] = Filter;
            }
            if (Header.HasValue())
            {
                settings["header"] = Header;
            }
            if (Body.HasValue())
            {
                settings["body"] = Body;
            }
            if (Position.HasValue())
            {
                settings["position"] = Position;
            }
            if (ShowOn.HasValue())
            {
                settings["showOn"] = ShowOn;
            }
            // Width and Height are typed as object, so a number or a CSS string passes through
            // unchanged. Only null leaves the key out.
            if (Width != null)
            {
                settings["width"] = Width;
            }
            if (Height != null)
            {
                settings["height"] = Height;
            }
            if (Offset.HasValue)
            {
                settings["offset"] = Offset;
            }
            if (ActionsLayout.HasValue())
            {
                settings["actionsLayout"] = ActionsLayout;
            }
            if (Actions.Any())
            {
                // Select is deferred in LINQ. Each action's ToJson runs when the "actions"
                // sequence is enumerated, not at this line.
                settings["actions"] = Actions.Select(item => item.ToJson());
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
