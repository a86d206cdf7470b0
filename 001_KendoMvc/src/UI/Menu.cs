/*
 * Represents a menu widget on the server: it renders a ul element and writes a script that
 * initializes the client Menu, with the configured items sent as its data source. Serialize adds
 * each option only when set. It collapses the open-on-click settings to true when they hold only
 * the enabled flag, and it hands the item tree to SerializeItems. SerializeItems walks the tree
 * recursively, keeps the items VisibleItems lets through for this menu, runs ItemAction on each
 * kept item before serializing it, and nests the child lists under items.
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
    /// The Menu widget: a list element initialized on the client with its items as the data source.
    /// </summary>
    public class Menu : WidgetBase, INavigationItemComponent<MenuItem>
    {
        public Menu(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator, INavigationItemAuthorization authorization)
            : base(viewContext, initializer)
        {
            UrlGenerator = urlGenerator;
            Authorization = authorization;
            Items = new List<MenuItem>();
            SecurityTrimming = new SecurityTrimming();
            OpenOnClick = new MenuOpenOnClick();
            Scrollable = new MenuScrollable();
        }

        public IUrlGenerator UrlGenerator { get; private set; }

        public INavigationItemAuthorization Authorization { get; private set; }

        public SecurityTrimming SecurityTrimming { get; set; }

        public Action<MenuItem> ItemAction { get; set; }

        public IList<MenuItem> Items { get; private set; }

        public MenuOrientation? Orientation { get; set; }

        public MenuDirection? Direction { get; set; }

        public bool? CloseOnClick { get; set; }

        public int? HoverDelay { get; set; }

        public MenuOpenOnClick OpenOnClick { get; private set; }

        public MenuScrollable Scrollable { get; private set; }

        public override void WriteInitializationScript(TextWriter writer)
        {
            writer.Write(Initializer.Initialize(Selector, "Menu", Serialize()));
            base.WriteInitializationScript(writer);
        }

        public override IDictionary<string, object> Serialize()
        {
            var settings = base.Serialize();

            if (Orientation.HasValue)
            {
                settings["orientation"] = Orientation.Serialize();
            }

            if (Direction.HasValue)
            {
                settings["direction"] = Direction.Serialize();
            }

            if (CloseOnClick.HasValue)
            {
                settings["closeOnClick"] = CloseOnClick;
            }

            if (HoverDelay.HasValue)
            {
                settings["hoverDelay"] = HoverDelay;
            }

            // OpenOnClick(true) alone sends true; with root or sub menu items it sends the object.
            var openOnClick = OpenOnClick.ToJson();
            // An empty result adds no key. A single entry while Enabled is false is sent as the
            // object, not as false.
            if (openOnClick.Count == 1 && OpenOnClick.Enabled)
            {
                settings["openOnClick"] = true;
            }
            else if (openOnClick.Count > 0)
            {
                settings["openOnClick"] = openOnClick;
            }

            var scrollable = Scrollable.ToJson();
            if (scrollable.Count > 0)
            {
                settings["scrollable"] = scrollable;
            }

            var items = SerializeItems(Items);
            if (items.Any())
            {
                settings["dataSource"] = items;
            }

            return settings;
        }

        internal IEnumerable<IDictionary<string, object>> SerializeItems(IEnumerable<MenuItem> items)
        {
            // VisibleItems gets this menu and the child selector. An item it filters out is
            // skipped together with its whole subtree, because children are reached only through a
            // kept parent.
            return items.VisibleItems(this, i => i.Items).Select(item =>
            {
                // ItemAction runs before the item is serialized, so changes it makes to the item
                // show up in the JSON. It runs for each kept item at every level, each time the
                // items are serialized.
                ItemAction?.Invoke(item);

                var json = item.SerializeNavigationItem(this);

                if (item.Icon.HasValue())
                {
                    json["icon"] = item.Icon;
                }

                if (item.IconClass.HasValue())
                {
                    json["iconClass"] = item.IconClass;
                }

                if (item.Separator)
                {
                    json["separator"] = true;
                }

                // Recursion covers the nested levels, and an item with no kept children gets no
                // items key.
                var children = SerializeItems(item.Items).ToList();
                if (children.Any())
                {
                    json["items"] = children;
                }

                // ToList makes the ItemAction calls and the serialization happen during Serialize,
                // not later when the list is enumerated.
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
