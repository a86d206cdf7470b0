/*
 * Generic fluent base for configuring a navigation item. Each method writes one or more fields of
 * the wrapped item and returns the builder cast to TBuilder, so a subclass's own methods stay
 * available through a chain. The link target can be set by Url or by Action, which stores action,
 * controller and route values. These are independent writes, so setting one does not clear the
 * other. The HTML attribute methods replace earlier attributes rather than adding to them.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Routing;

    /// <summary>
    /// Sets the text, link target and state of a navigation item.
    /// </summary>
    public class NavigationItemBuilder<TItem, TBuilder> : IHideObjectMembers
        where TItem : NavigationItem<TItem>
        where TBuilder : NavigationItemBuilder<TItem, TBuilder>
    {
        /// <summary>
        /// The view context is kept only for derived builders through the protected property;
        /// nothing in this class reads it.
        /// </summary>
        public NavigationItemBuilder(TItem item, ViewContext viewContext)
        {
            Item = item;
            ViewContext = viewContext;
        }

        protected TItem Item { get; private set; }

        protected ViewContext ViewContext { get; private set; }

        public TBuilder Text(string value)
        {
            Item.Text = value;
            // The cast succeeds when the concrete builder is TBuilder itself, e.g. a subclass X
            // declared as NavigationItemBuilder<TItem, X>. Any other concrete type throws
            // InvalidCastException.
            return (TBuilder)this;
        }

        /// <summary>
        /// Whether the text is HTML-encoded (true by default).
        /// </summary>
        public TBuilder Encoded(bool value)
        {
            Item.Encoded = value;
            return (TBuilder)this;
        }

        public TBuilder HtmlAttributes(object attributes)
        {
            // Converts an anonymous object to a dictionary and delegates, so both overloads share
            // the clear-then-merge step.
            return HtmlAttributes(attributes.ToDictionary());
        }

        public TBuilder HtmlAttributes(IDictionary<string, object> attributes)
        {
            // Clearing first makes each call replace the attributes from earlier calls instead of
            // accumulating them.
            Item.HtmlAttributes.Clear();
            Item.HtmlAttributes.Merge(attributes);
            return (TBuilder)this;
        }

        public TBuilder LinkHtmlAttributes(object attributes)
        {
            // Uses the same clear-then-merge step as HtmlAttributes, but there is no dictionary
            // overload for link attributes.
            Item.LinkHtmlAttributes.Clear();
            Item.LinkHtmlAttributes.Merge(attributes.ToDictionary());
            return (TBuilder)this;
        }

        public TBuilder ImageUrl(string value)
        {
            Item.ImageUrl = value;
            return (TBuilder)this;
        }

        public TBuilder SpriteCssClasses(params string[] cssClasses)
        {
            // Joins the classes with single spaces, e.g. ("a", "b") becomes "a b". No arguments
            // gives an empty string.
            Item.SpriteCssClasses = string.Join(" ", cssClasses);
            return (TBuilder)this;
        }

        public TBuilder Enabled(bool value)
        {
            Item.Enabled = value;
            return (TBuilder)this;
        }

        public TBuilder Selected(bool value)
        {
            Item.Selected = value;
            return (TBuilder)this;
        }

        public TBuilder Visible(bool value)
        {
            Item.Visible = value;
            return (TBuilder)this;
        }

        /// <summary>
        /// Links the item to a URL.
        /// </summary>
        public TBuilder Url(string value)
        {
            Item.Url = value;
            return (TBuilder)this;
        }

        /// <summary>
        /// Links the item to a controller action.
        /// </summary>
        public TBuilder Action(string actionName, string controllerName, object routeValues = null)
        {
            Item.ActionName = actionName;
            Item.ControllerName = controllerName;
            // Clearing means a second Action call does not keep keys from the first. A null
            // routeValues leaves the collection empty.
            Item.RouteValues.Clear();

            if (routeValues != null)
            {
                // RouteValueDictionary turns an anonymous object's properties into key/value
                // pairs. Indexer assignment then overwrites an existing key instead of throwing.
                foreach (var pair in new RouteValueDictionary(routeValues))
                {
                    Item.RouteValues[pair.Key] = pair.Value;
                }
            }

            return (TBuilder)this;
        }
    }
}
