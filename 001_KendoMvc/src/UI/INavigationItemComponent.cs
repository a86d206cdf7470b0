using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI {
    using System;
    using Microsoft.AspNetCore.Mvc.Rendering;

    /// <summary>
    /// Defines the configuration of a component for navigation items.
    /// </summary>
    /// <typeparam name="TItem"></typeparam>
    public interface INavigationItemComponent<TItem> : INavigationItemContainer<TItem> where TItem : NavigationItem<TItem>
    {
        /// <summary>
        /// Gets the url generator.
        /// </summary>
        IUrlGenerator UrlGenerator { get; }

        /// <summary>
        /// Gets the view context.
        /// </summary>
        ViewContext ViewContext { get; }

        /// <summary>
        /// Gets or sets an action to be applied for each navigation item during component initialization.
        /// </summary>
        Action<TItem> ItemAction { get; set; }

        /// <summary>
        /// Gets the component items authorization configuration.
        /// </summary>
        INavigationItemAuthorization Authorization { get; }

        /// <summary>
        /// Gets or sets the component items security trimming configuration.
        /// </summary>
        SecurityTrimming SecurityTrimming { get; set; }
    }
}
