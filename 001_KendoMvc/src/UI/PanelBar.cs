/*
 * Builds the PanelBar's client options from its settings and item tree and renders an empty ul for
 * it. Serialize adds the expand mode, any messages and the serialized items, which SerializeItems
 * produces by walking the tree recursively. WriteInitializationScript passes that dictionary to
 * the initializer, so the items reach the client as the dataSource option; WriteHtml itself writes
 * no items.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;
using Microsoft.AspNetCore.Mvc.Rendering;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The PanelBar widget: a list element initialized on the client with its items as the data source.
    /// </summary>
    public class PanelBar : WidgetBase, INavigationItemComponent<PanelBarItem>
    {
        public PanelBar(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator, INavigationItemAuthorization authorization)
            : base(viewContext, initializer)
        {
            UrlGenerator = urlGenerator;
            Authorization = authorization;
            // Items, SecurityTrimming and Messages start non-null, so Serialize and SerializeItems
            // can use them without checks.
            Items = new List<PanelBarItem>();
            SecurityTrimming = new SecurityTrimming();
            Messages = new PanelBarMessagesSettings();
        }

        public IUrlGenerator UrlGenerator { get; private set; }

        public INavigationItemAuthorization Authorization { get; private set; }

        public SecurityTrimming SecurityTrimming { get; set; }

        public Action<PanelBarItem> ItemAction { get; set; }

        public IList<PanelBarItem> Items { get; private set; }

        public PanelBarExpandMode? ExpandMode { get; set; }

        public PanelBarMessagesSettings Messages { get; private set; }

        public override void WriteInitializationScript(TextWriter writer)
        {
            writer.Write(Initializer.Initialize(Selector, "PanelBar", Serialize()));
            base.WriteInitializationScript(writer);
        }

        public override IDictionary<string, object> Serialize()
        {
            var settings = base.Serialize();

            if (ExpandMode.HasValue)
            {
                settings["expandMode"] = ExpandMode.Serialize();
            }

            var messages = Messages.ToJson();
            if (messages.Count > 0)
            {
                settings["messages"] = messages;
            }

            var items = SerializeItems(Items);
            if (items.Any())
            {
                settings["dataSource"] = items;
            }

            return settings;
        }

        internal IEnumerable<IDictionary<string, object>> SerializeItems(IEnumerable<PanelBarItem> items)
        {
            // VisibleItems gets this panel bar and a way to reach each item's children; only the
            // items it yields are passed to ItemAction and written. The closing ToList runs the
            // selector once, so ItemAction fires once per item even though Serialize calls Any on
            // the result before storing it.
            return items.VisibleItems(this, i => i.Items).Select(item =>
            {
                // ItemAction runs before the item is read, so any change it makes to the item
                // shows up in the JSON.
                ItemAction?.Invoke(item);

                var json = item.SerializeNavigationItem(this);

                if (item.Id.HasValue())
                {
                    json["id"] = item.Id;
                }

                if (item.Expanded)
                {
                    json["expanded"] = true;
                }

                if (item.Template.Html.HasValue())
                {
                    json["content"] = item.Template.Html;
                }

                if (item.ContentUrl.HasValue())
                {
                    json["contentUrl"] = item.ContentUrl;
                }

                // Children go through this same method, so each nesting level passes the same
                // filter and ItemAction; the list lets Any and the assignment share one pass.
                var children = SerializeItems(item.Items).ToList();
                if (children.Any())
                {
                    json["items"] = children;
                }

                return json;
            }).ToList();
        }

        protected override void WriteHtml(TextWriter writer)
        {
            new HtmlElement("ul")
                .Attribute("id", Id)
                .Attributes(HtmlAttributes)
                .WriteTo(writer);
            base.WriteHtml(writer);
        }
    }
}
