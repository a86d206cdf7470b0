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
    /// The TabStrip widget: a list of tabs followed by one content element per tab.
    /// </summary>
    public class TabStrip : WidgetBase, INavigationItemComponent<TabStripItem>
    {
        public TabStrip(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator, INavigationItemAuthorization authorization)
            : base(viewContext, initializer)
        {
            UrlGenerator = urlGenerator;
            Authorization = authorization;
            Items = new List<TabStripItem>();
            SecurityTrimming = new SecurityTrimming();
            Scrollable = new TabStripScrollableSettings();
        }

        public IUrlGenerator UrlGenerator { get; private set; }

        public INavigationItemAuthorization Authorization { get; private set; }

        public SecurityTrimming SecurityTrimming { get; set; }

        public Action<TabStripItem> ItemAction { get; set; }

        public IList<TabStripItem> Items { get; private set; }

        public string TabPosition { get; set; }

        public TabStripTabAlignment? TabAlignment { get; set; }

        public bool? Collapsible { get; set; }

        public bool? Navigatable { get; set; }

        public ComponentSize? Size { get; set; }

        public TabStripScrollableSettings Scrollable { get; private set; }

        public override void WriteInitializationScript(TextWriter writer)
        {
            writer.Write(Initializer.Initialize(Selector, "TabStrip", Serialize()));
            base.WriteInitializationScript(writer);
        }

        public override IDictionary<string, object> Serialize()
        {
            var settings = base.Serialize();

            if (TabPosition.HasValue())
            {
                settings["tabPosition"] = TabPosition;
            }

            if (TabAlignment.HasValue)
            {
                settings["tabAlignment"] = TabAlignment.Serialize();
            }

            if (Collapsible.HasValue)
            {
                settings["collapsible"] = Collapsible;
            }

            if (Navigatable.HasValue)
            {
                settings["navigatable"] = Navigatable;
            }

            if (Size.HasValue)
            {
                settings["size"] = Size.Serialize();
            }

            // Scrolling is on by default, so the settings are sent only when they differ from that.
            var scrollable = Scrollable.ToJson();
            if (scrollable.Count > 1 || !Scrollable.Enabled)
            {
                settings["scrollable"] = scrollable;
            }

            // Tabs that load their content from a URL are listed by position; the others get null.
            var items = VisibleTabs();
            if (items.Any(item => item.ContentUrl.HasValue()))
            {
                settings["contentUrls"] = items.Select(item => item.ContentUrl).ToList();
            }

            return settings;
        }

        private List<TabStripItem> VisibleTabs()
        {
            return Items.VisibleItems(SecurityTrimming, item => Enumerable.Empty<TabStripItem>()).ToList();
        }

        protected override void WriteHtml(TextWriter writer)
        {
            var html = new HtmlElement("div")
                .Attribute("id", Id)
                .Attributes(HtmlAttributes);

            var list = new HtmlElement("ul").AppendTo(html);
            var items = VisibleTabs();

            foreach (var item in items)
            {
                ItemAction?.Invoke(item);

                var tab = new HtmlElement("li")
                    .Attributes(item.HtmlAttributes)
                    .ToggleClass("k-active", item.Selected)
                    .ToggleClass("k-disabled", !item.Enabled)
                    .AppendTo(list);

                if (item.Encoded)
                {
                    tab.Text(item.Text ?? string.Empty);
                }
                else
                {
                    tab.Html(item.Text ?? string.Empty);
                }
            }

            foreach (var item in items)
            {
                var content = new HtmlElement("div")
                    .Attributes(item.ContentHtmlAttributes)
                    .AppendTo(html);

                if (item.Template.HasValue())
                {
                    item.Template.Apply(content);
                }
            }

            html.WriteTo(writer);
            base.WriteHtml(writer);
        }
    }
}
