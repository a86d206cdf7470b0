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
        /// Items with Visible = false are left out. When trimming is enabled with HideParent, a parent
        /// whose children were all left out is left out too.
        /// </summary>
        internal static IEnumerable<T> VisibleItems<T>(this IEnumerable<T> items, SecurityTrimming trimming, Func<T, IEnumerable<T>> children)
            where T : NavigationItem<T>
        {
            foreach (var item in items)
            {
                if (!item.Visible)
                {
                    continue;
                }

                var nested = children(item);
                if (trimming != null && trimming.Enabled && trimming.HideParent && nested.Any() && !nested.VisibleItems(trimming, children).Any())
                {
                    continue;
                }

                yield return item;
            }
        }

        /// <summary>
        /// The options every item has. Defaults (encoded, enabled, not selected) are left out.
        /// </summary>
        internal static IDictionary<string, object> SerializeNavigationItem<T>(this NavigationItem<T> item)
            where T : NavigationItem<T>
        {
            var json = new Dictionary<string, object>();

            json["text"] = item.Text;

            if (!item.Encoded)
            {
                json["encoded"] = false;
            }

            if (item.Url.HasValue())
            {
                json["url"] = item.Url;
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
