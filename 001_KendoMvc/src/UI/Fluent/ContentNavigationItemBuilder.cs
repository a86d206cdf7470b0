namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using Kendo.Mvc.Extensions;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Routing;

    /// <summary>
    /// Sets a navigation item that has content of its own (such as a tab): the content, its HTML
    /// attributes, or where the content is loaded from.
    /// </summary>
    public class ContentNavigationItemBuilder<TItem, TBuilder> : NavigationItemBuilder<TItem, TBuilder>
        where TItem : NavigationItem<TItem>
        where TBuilder : ContentNavigationItemBuilder<TItem, TBuilder>
    {
        public ContentNavigationItemBuilder(TItem item, ViewContext viewContext) : base(item, viewContext)
        {
        }

        /// <summary>
        /// The content as an action that writes it.
        /// </summary>
        public TBuilder Content(Action value)
        {
            Item.Template.Content = value;
            return (TBuilder)this;
        }

        /// <summary>
        /// The content as an inline Razor template.
        /// </summary>
        public TBuilder Content(Func<object, object> value)
        {
            Item.Template.InlineTemplate = value;
            return (TBuilder)this;
        }

        /// <summary>
        /// The content as HTML.
        /// </summary>
        public TBuilder Content(string value)
        {
            Item.Template.Html = value;
            return (TBuilder)this;
        }

        public TBuilder ContentHtmlAttributes(object attributes)
        {
            Item.ContentHtmlAttributes.Clear();
            Item.ContentHtmlAttributes.Merge(attributes.ToDictionary());
            return (TBuilder)this;
        }

        /// <summary>
        /// Loads the content from the URL on the client.
        /// </summary>
        public TBuilder LoadContentFrom(string url)
        {
            ((IAsyncContentContainer)Item).ContentUrl = url;
            return (TBuilder)this;
        }

        /// <summary>
        /// Loads the content from a controller action.
        /// </summary>
        public TBuilder LoadContentFrom(string actionName, string controllerName, object routeValues = null)
        {
            var container = (ISecurityTrimmableContentContainer)Item;

            container.ContentActionName = actionName;
            container.ContentControllerName = controllerName;
            container.ContentRouteValues = new RouteValueDictionary(routeValues);

            return (TBuilder)this;
        }
    }
}
