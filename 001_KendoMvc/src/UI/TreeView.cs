/*
 * Renders a TreeView as a div followed by its initialization script, with the item tree serialized
 * into the dataSource option. Serialize adds only the flags that hold a value, then the items that
 * pass VisibleItems, which receives the TreeView itself. SerializeItems recurses through each
 * item's children and calls ItemAction on every visible item before reading it, so the action can
 * still change what is written. WriteHtml hands the script to WidgetBase, which writes it inline
 * or defers it.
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
    /// The TreeView widget: an element initialized on the client with its items as the data source.
    /// </summary>
    public class TreeView : WidgetBase, INavigationItemComponent<TreeViewItem>
    {
        public TreeView(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator, INavigationItemAuthorization authorization)
            : base(viewContext, initializer)
        {
            UrlGenerator = urlGenerator;
            Authorization = authorization;
            Items = new List<TreeViewItem>();
            SecurityTrimming = new SecurityTrimming();
        }

        public IUrlGenerator UrlGenerator { get; private set; }

        public INavigationItemAuthorization Authorization { get; private set; }

        public SecurityTrimming SecurityTrimming { get; set; }

        /// <summary>
        /// Runs once for each visible item during serialization, before that item's JSON is built.
        /// When null it is skipped.
        /// </summary>
        public Action<TreeViewItem> ItemAction { get; set; }

        public IList<TreeViewItem> Items { get; private set; }

        public bool? Checkboxes { get; set; }

        public bool? DragAndDrop { get; set; }

        public bool? LoadOnDemand { get; set; }

        public bool? AutoScroll { get; set; }

        public override void WriteInitializationScript(TextWriter writer)
        {
            writer.Write(Initializer.Initialize(Selector, "TreeView", Serialize()));
            base.WriteInitializationScript(writer);
        }

        public override IDictionary<string, object> Serialize()
        {
            var settings = base.Serialize();

            if (Checkboxes.HasValue)
            {
                settings["checkboxes"] = Checkboxes;
            }

            if (DragAndDrop.HasValue)
            {
                settings["dragAndDrop"] = DragAndDrop;
            }

            if (LoadOnDemand.HasValue)
            {
                settings["loadOnDemand"] = LoadOnDemand;
            }

            if (AutoScroll.HasValue)
            {
                settings["autoScroll"] = AutoScroll;
            }

            var items = SerializeItems(Items);
            // When no item is visible, no dataSource key is written at all.
            if (items.Any())
            {
                settings["dataSource"] = items;
            }

            return settings;
        }

        internal IEnumerable<IDictionary<string, object>> SerializeItems(IEnumerable<TreeViewItem> items)
        {
            // Only items that pass VisibleItems are projected, and children are reached only
            // through a visible parent. A filtered-out item therefore drops its whole subtree.
            return items.VisibleItems(this, i => i.Items).Select(item =>
            {
                ItemAction?.Invoke(item);

                var json = item.SerializeNavigationItem(this);

                if (item.Id.HasValue())
                {
                    json["id"] = item.Id;
                }

                // Only true is written. A collapsed item carries no expanded key.
                if (item.Expanded)
                {
                    json["expanded"] = true;
                }

                // Unset stays absent, while an explicit false is written as "checked": false.
                if (item.Checked.HasValue)
                {
                    json["checked"] = item.Checked;
                }

                // An item whose children are all filtered out gets no items key. For example, a
                // parent with two children, one hidden, gets an items list of one.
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
            new HtmlElement("div")
                .Attribute("id", Id)
                .Attributes(HtmlAttributes)
                .WriteTo(writer);
            // The script or deferred registration must come after the div it targets.
            base.WriteHtml(writer);
        }
    }
}
