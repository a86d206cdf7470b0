using System.Collections.Generic;
using Microsoft.AspNetCore.Routing;

namespace Kendo.Mvc.UI
{
    using System;
    /// <summary>
    /// Tab model that renders either inline content, content loaded from ContentUrl, or content
    /// from a controller action, plus its icons and action buttons.
    /// </summary>
    public class TabStripItem : NavigationItem<TabStripItem>, IAsyncContentContainer, ISecurityTrimmableContentContainer
    {
        private string loadContentFromUrl;

        public List<TabStripItemAction> Actions { get; set; } = new List<TabStripItemAction>();

        /// <summary>
        /// Headers, Data, route values and icon settings are created up front, so callers can add
        /// to them without null checks.
        /// </summary>
        public TabStripItem()
        {
            Data = new ClientHandlerDescriptor();
            Headers = new Dictionary<string, string>();
            ContentRouteValues = new RouteValueDictionary();
            IconSettings = new TabStripItemIconSettings();
        }

        public string ContentUrl {
            get {
                return loadContentFromUrl;
            }
            // Setting a URL always clears the inline Content and its HTML attributes, even when
            // the value is null. Assign Content after ContentUrl if both are wanted.
            set {
                loadContentFromUrl = value;
                ContentHtmlAttributes.Clear();
                this.Content = null;
            }
        }

        public string Type { get; set; }

        public Func<object, object> TemplateDelegate { get; set; }

        public string HandlerName { get; set; }

        public IDictionary<string, string> Headers { get; set; }

        public ClientHandlerDescriptor Data { get; set; }

        public string Icon { get; set; }

        /// <summary>
        /// Getter only. Configure the instance made in the constructor in place.
        /// </summary>
        public TabStripItemIconSettings IconSettings { get; }

        public string IconClass { get; set; }

        public IconPosition? IconPosition { get; set; }

        public bool? Closable { get; set; }

        /// <summary>
        /// Gets or sets the name of the content <i>(MVC only)</i>.
        /// If specified, the <see cref="ITabStripItem.Content"/> is populated by executing the specified <see cref="ContentControllerName"/> and <see cref="ContentActionName"/>.
        /// Overrides the <see cref="ITabStripItem.Content"/>.
        /// </summary>
        public string ContentControllerName { get; set; }

        /// <summary>
        /// Gets or sets the name of the content <i>(MVC only)</i>.
        /// If specified, the <see cref="ITabStripItem.Content"/> is populated by executing the specified <see cref="ContentControllerName"/> and <see cref="ContentActionName"/>.
        /// Overrides the <see cref="ITabStripItem.Content"/>.
        /// </summary>
        public string ContentActionName { get; set; }

        /// <summary>
        /// Gets or sets the name of the content <i>(MVC only)</i>.
        /// If specified, the <see cref="ITabStripItem.Content"/> is populated by executing the specified <see cref="ContentControllerName"/> and <see cref="ContentActionName"/> using the <see cref="ContentRouteValues"/>.
        /// </summary>
        public RouteValueDictionary ContentRouteValues { get; set; }

    }
}
