/*
 * Holds the Breadcrumb options, hands its markup to BreadcrumbHtmlBuilder and writes the script
 * that creates the client widget from Serialize. Serialize starts from the base settings and adds
 * scalar options only when they are set. Messages, DelimiterIcon and RootIcon are always-present
 * objects whose JSON is nested only when it has keys, and items are added when the list is not
 * empty.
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
    /// The Breadcrumb widget: its element and the client options that were set.
    /// </summary>
    public class Breadcrumb : WidgetBase
    {
        public Breadcrumb(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer)
        {
            UrlGenerator = urlGenerator;
            Messages = new BreadcrumbMessagesSettings();
            DelimiterIcon = new BreadcrumbDelimiterIconSettings();
            RootIcon = new BreadcrumbRootIconSettings();
            Items = new List<BreadcrumbItem>();
            // Tag defaults to "nav" and is not part of Serialize, so changing it does not change
            // the client options.
            Tag = "nav";
        }

        public IUrlGenerator UrlGenerator { get; private set; }

        public string Tag { get; set; }

        public string Value { get; set; }

        public bool? Navigational { get; set; }

        public bool? Editable { get; set; }

        public bool? BindToLocation { get; set; }

        public double? Gap { get; set; }

        public ComponentSize? Size { get; set; }

        /// <summary>
        /// Messages, DelimiterIcon and RootIcon have private setters and are created in the
        /// constructor, so they are never null and callers configure them in place.
        /// </summary>
        public BreadcrumbMessagesSettings Messages { get; private set; }

        public BreadcrumbDelimiterIconSettings DelimiterIcon { get; private set; }

        public BreadcrumbRootIconSettings RootIcon { get; private set; }

        public List<BreadcrumbItem> Items { get; private set; }

        public override void WriteInitializationScript(TextWriter writer)
        {
            writer.Write(Initializer.Initialize(Selector, "Breadcrumb", Serialize()));
            base.WriteInitializationScript(writer);
        }

        public override IDictionary<string, object> Serialize()
        {
            var settings = base.Serialize();

            if (Value.HasValue())
            {
                settings["value"] = Value;
            }
            if (Navigational.HasValue)
            {
                settings["navigational"] = Navigational;
            }
            if (Editable.HasValue)
            {
                settings["editable"] = Editable;
            }
            if (BindToLocation.HasValue)
            {
                settings["bindToLocation"] = BindToLocation;
            }
            if (Gap.HasValue)
            {
                settings["gap"] = Gap;
            }
            if (Size.HasValue)
            {
                settings["size"] = Size.Serialize();
            }
            // Each nested settings object is turned to JSON and written only when it holds a key,
            // so untouched messages or icons add nothing to the script.
            var messagesJson = Messages.ToJson();
            if (messagesJson.Count > 0)
            {
                settings["messages"] = messagesJson;
            }
            var delimiterIconJson = DelimiterIcon.ToJson();
            if (delimiterIconJson.Count > 0)
            {
                settings["delimiterIcon"] = delimiterIconJson;
            }
            var rootIconJson = RootIcon.ToJson();
            if (rootIconJson.Count > 0)
            {
                settings["rootIcon"] = rootIconJson;
            }
            if (Items.Any())
            {
                // The item projection is deferred, so ToJson runs on each item when the sequence
                // is enumerated.
                settings["items"] = Items.Select(item => item.ToJson());
            }
            return settings;
        }

        protected override void WriteHtml(TextWriter writer)
        {
            // The builder gets the whole widget, and its output is written before base.WriteHtml
            // runs.
            new BreadcrumbHtmlBuilder(this)
                .Build()
                .WriteTo(writer);
            base.WriteHtml(writer);
        }
    }
}
