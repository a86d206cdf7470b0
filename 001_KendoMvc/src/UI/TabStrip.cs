/*
 * Renders a TabStrip and its client initialization. WriteHtml writes a div holding a ul of tab
 * headers, then one content div per tab. Serialize builds the settings that
 * WriteInitializationScript passes to the initializer. Both go through VisibleTabs, so the
 * headers, the content divs and the contentUrls array line up by index. A tab's link URL and its
 * content URL come from UrlGenerator when an action name is set, and otherwise from the item's
 * plain URL fields. The static WriteTab and WriteActions take the URL and icon builder as
 * arguments and read no TabStrip state.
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
    /// The TabStrip widget: a list of tabs followed by one content element per tab.
    /// </summary>
    public class TabStrip : WidgetBase, INavigationItemComponent<TabStripItem>
    {
        /// <summary>
        /// Starts with no items and with new security-trimming and scrollable settings, so
        /// Serialize and WriteHtml can use them without null checks.
        /// </summary>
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
            // Serialize runs here, so the visible tabs and content URLs are worked out again at
            // script time.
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
            // The scrollable settings are written only when their JSON has more than one entry or
            // Enabled is false. With Enabled true and a single entry they are left out. Switching
            // Enabled off, or setting one more option so the count reaches two, sends the whole
            // object.
            if (scrollable.Count > 1 || !Scrollable.Enabled)
            {
                settings["scrollable"] = scrollable;
            }

            // Tabs that load their content from a URL are listed by position; the others get null.
            // A tab whose request has a verb, headers or data is sent as an object.
            var items = VisibleTabs();
            // The array is built only when at least one visible tab has a content URL, and then it
            // holds one entry per visible tab. For example, tab A with no content URL and tab B
            // with "/b" give [null, "/b"].
            if (items.Any(item => ContentUrl(item).HasValue()))
            {
                settings["contentUrls"] = items.Select(item => ContentRequest(item)).ToList();
            }

            return settings;
        }

        /// <summary>
        /// Filters Items through the VisibleItems extension with this component. The child selector
        /// returns nothing, so the tabs are handled as a flat list.
        /// </summary>
        private List<TabStripItem> VisibleTabs()
        {
            return Items.VisibleItems(this, item => Enumerable.Empty<TabStripItem>()).ToList();
        }

        protected override void WriteHtml(TextWriter writer)
        {
            var html = new HtmlElement("div")
                .Attribute("id", Id)
                .Attributes(HtmlAttributes);

            // The list is appended before any content div, so all headers come first in the
            // markup, followed by the panes.
            var list = new HtmlElement("ul").AppendTo(html);
            var items = VisibleTabs();

            foreach (var item in items)
            {
                // ItemAction runs once per visible tab, just before its li is built. Changes it
                // makes to the item show in that header and in the later content pass, which
                // reuses the same item objects.
                ItemAction?.Invoke(item);

                var tab = new HtmlElement("li")
                    .Attributes(item.HtmlAttributes)
                    .ToggleClass("k-active", item.Selected)
                    .ToggleClass("k-disabled", !item.Enabled)
                    .AppendTo(list);

                WriteTab(tab, item);
            }

            // This second pass over the same list pairs the n-th content div with the n-th li. A
            // tab without a template still gets an empty div, so later tabs keep their index.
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

        /// <summary>
        /// An action name takes precedence over ContentUrl. The URL is then generated from the
        /// content action, controller and route values.
        /// </summary>
        private string ContentUrl(TabStripItem item)
        {
            if (item.ContentActionName.HasValue())
            {
                return UrlGenerator.Generate(ViewContext, item.ContentActionName, item.ContentControllerName, item.ContentRouteValues);
            }

            return item.ContentUrl;
        }

        /// <summary>
        /// Returns the bare URL when there is none, or when the tab sets no type, headers or data.
        /// Otherwise it returns an object with the url and only the parts that are set: Type "POST"
        /// plus one header gives { url, type, headers }.
        /// </summary>
        private object ContentRequest(TabStripItem item)
        {
            var url = ContentUrl(item);
            // Any is called on item.Headers here, so Headers must be non-null for every visible
            // tab that has a content URL.
            if (!url.HasValue() || (!item.Type.HasValue() && !item.Headers.Any() && !item.Data.HasValue()))
            {
                return url;
            }

            var request = new Dictionary<string, object> { ["url"] = url };

            if (item.Type.HasValue())
            {
                request["type"] = item.Type;
            }

            if (item.Headers.Any())
            {
                request["headers"] = item.Headers;
            }

            if (item.Data.HasValue())
            {
                request["data"] = item.Data;
            }

            return request;
        }

        private void WriteTab(IHtmlNode tab, TabStripItem item)
        {
            // As with content, an action name takes precedence over the plain Url.
            var url = item.ActionName.HasValue()
                ? UrlGenerator.Generate(ViewContext, item.ActionName, item.ControllerName, item.RouteValues)
                : item.Url;
            // One icon builder is shared by the tab's own icon and its action buttons.
            var icons = new IconBuilder();

            WriteTab(tab, item, url, icons);
            // Passing null markup means only the item's own actions and close button are rendered.
            WriteActions(tab, item, null, icons);
        }

        /// <summary>
        /// The tab's link (or text), image or sprite and icon. The tag helper's tabs use it too.
        /// </summary>
        internal static void WriteTab(IHtmlNode tab, TabStripItem item, string url, IIconBuilder icons)
        {
            // Without a URL, the image, sprite, icon and text go straight into the tab element,
            // with no anchor.
            var link = url.HasValue()
                ? new HtmlElement("a").Attributes(item.LinkHtmlAttributes).Attribute("href", url).AddClass("k-link").AppendTo(tab)
                : tab;

            if (item.ImageUrl.HasValue())
            {
                new HtmlElement("img", TagRenderMode.SelfClosing).Attributes(item.ImageHtmlAttributes)
                    .Attribute("alt", "").Attribute("src", item.ImageUrl).AddClass("k-image").AppendTo(link);
            }

            if (item.SpriteCssClasses.HasValue())
            {
                new HtmlElement("span").AddClass("k-sprite", item.SpriteCssClasses).AppendTo(link);
            }

            var icon = Icon(icons, item.Icon, item.IconSettings.Name, item.IconSettings.Variant, item.IconClass);
            // Sets the order inside the link: image, sprite, icon, text. With IconPosition.After
            // it becomes image, sprite, text, icon.
            var iconAfter = item.IconPosition == UI.IconPosition.After;

            if (icon != null && !iconAfter)
            {
                icon.AppendTo(link);
            }

            var text = new HtmlFragment().AppendTo(link);
            // Encoded decides whether Text goes into the fragment through Text or through Html. A
            // null Text becomes an empty string either way.
            if (item.Encoded)
            {
                text.Text(item.Text ?? string.Empty);
            }
            else
            {
                text.Html(item.Text ?? string.Empty);
            }

            if (icon != null && iconAfter)
            {
                icon.AppendTo(link);
            }
        }

        /// <summary>
        /// The tab's action buttons (the item's actions, then the given markup) and its close button.
        /// </summary>
        internal static void WriteActions(IHtmlNode tab, TabStripItem item, string actionsHtml, IIconBuilder icons)
        {
            // When there are no actions, no extra markup and Closable isn't true, nothing is
            // added, not even the actions span. A null Closable counts as false.
            if (!item.Actions.Any() && !actionsHtml.HasValue() && item.Closable != true)
            {
                return;
            }

            var actions = new HtmlElement("span").AddClass("k-item-actions").AppendTo(tab);

            foreach (var action in item.Actions)
            {
                // Each action gets its own icon-only button carrying the action's HtmlAttributes.
                var button = ActionButton(Icon(icons, action.Icon, action.IconSettings.Name, action.IconSettings.Variant, action.IconClass), action.HtmlAttributes)
                    .AppendTo(actions);

                // The handler runs when the button is clicked, as the tag helper's action-handler does.
                if (action.Action != null && action.Action.HandlerName.HasValue())
                {
                    button.Attribute("data-action", action.Action.HandlerName);
                }
            }

            if (actionsHtml.HasValue())
            {
                new HtmlFragment().Html(actionsHtml).AppendTo(actions);
            }

            if (item.Closable == true)
            {
                // The close button always comes last, with the "x" icon and the aria-label
                // "Close".
                ActionButton(Icon(icons, "x", null, null, null), null).Attribute("aria-label", "Close").AppendTo(actions);
            }
        }

        /// <summary>
        /// The icon of a tab or action: its name (or the settings' name and variant), with the extra class.
        /// </summary>
        private static IHtmlNode Icon(IIconBuilder icons, string name, string settingsName, string variant, string iconClass)
        {
            // Picks one icon source in this order: the direct name, then the settings' name with
            // its variant, then a bare icon for the class alone. When none of these is set it
            // returns null, and callers then add no icon.
            IHtmlNode icon = null;

            if (name.HasValue())
            {
                icon = icons.CreateIcon(name, null, "TabStrip");
            }
            else if (settingsName.HasValue())
            {
                // The variant is parsed case-insensitively. A null or unparsable variant becomes
                // null rather than failing.
                IconVariant? parsed = Enum.TryParse(variant, true, out IconVariant value) ? value : null;
                icon = icons.CreateIcon(settingsName, parsed, "TabStrip");
            }
            else if (iconClass.HasValue())
            {
                // With only a class set, the icon is created with an empty name, so the class
                // added below is the only thing that identifies it.
                icon = icons.CreateIcon(string.Empty, null, "TabStrip");
            }

            // The extra class is added to whichever icon was created, including one made from a
            // name.
            if (icon != null && iconClass.HasValue())
            {
                icon.AddClass(iconClass);
            }

            return icon;
        }

        private static IHtmlNode ActionButton(IHtmlNode icon, IDictionary<string, object> htmlAttributes)
        {
            // Null attributes are replaced by an empty dictionary. The type "button" keeps a click
            // from submitting an enclosing form.
            var button = new HtmlElement("button")
                .Attributes(htmlAttributes ?? new Dictionary<string, object>())
                .AddClass("k-button", "k-button-flat", "k-icon-button")
                .Attribute("unselectable", "on")
                .Attribute("type", "button");

            icon?.AppendTo(button);

            return button;
        }
    }
}
