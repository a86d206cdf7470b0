namespace Kendo.Mvc.UI
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// The parts the navigation widgets (Menu, ContextMenu, PanelBar, TreeView) share when they send
    /// their items to the client: which items are shown, and the options every item has.
    /// </summary>
    internal static class NavigationItemExtensions
    {
        /// <summary>
        /// Items with Visible = false are left out. When trimming is enabled, so are items linked to
        /// an action the user may not reach, and with HideParent a parent whose children were all
        /// left out.
        /// </summary>
        internal static IEnumerable<T> VisibleItems<T>(this IEnumerable<T> items, INavigationItemComponent<T> component, Func<T, IEnumerable<T>> children)
            where T : NavigationItem<T>
        {
            var trimming = component.SecurityTrimming;

            foreach (var item in items)
            {
                if (!item.Visible)
                {
                    continue;
                }

                if (trimming != null && trimming.Enabled && component.Authorization != null && item.ActionName.HasValue() &&
                    !component.Authorization.IsAccessibleToUser(component.ViewContext, item.ActionName, item.ControllerName))
                {
                    continue;
                }

                var nested = children(item);
                if (trimming != null && trimming.Enabled && trimming.HideParent && nested.Any() && !nested.VisibleItems(component, children).Any())
                {
                    continue;
                }

                yield return item;
            }
        }

        /// <summary>
        /// The options every item has. Defaults (encoded, enabled, not selected) are left out.
        /// </summary>
        internal static IDictionary<string, object> SerializeNavigationItem<T>(this NavigationItem<T> item, INavigationItemComponent<T> component)
            where T : NavigationItem<T>
        {
            var json = new Dictionary<string, object>();

            json["text"] = item.Text;

            if (!item.Encoded)
            {
                json["encoded"] = false;
            }

            // An item linked to a controller action gets the action's URL.
            var url = item.ActionName.HasValue()
                ? component.UrlGenerator.Generate(component.ViewContext, item.ActionName, item.ControllerName, item.RouteValues)
                : item.Url;
            if (url.HasValue())
            {
                json["url"] = url;
            }

            if (!item.Enabled)
            {
                json["enabled"] = false;
            }

            if (item.Selected)
            {
                json["selected"] = true;
            }

            if (item.ImageUrl.HasValue())
            {
                json["imageUrl"] = item.ImageUrl;
            }

            if (item.SpriteCssClasses.HasValue())
            {
                json["spriteCssClass"] = item.SpriteCssClasses;
            }

            if (item.HtmlAttributes.Any())
            {
                json["attr"] = item.HtmlAttributes;
            }

            if (item.LinkHtmlAttributes.Any())
            {
                json["linkAttr"] = item.LinkHtmlAttributes;
            }

            return json;
        }
    }
}
