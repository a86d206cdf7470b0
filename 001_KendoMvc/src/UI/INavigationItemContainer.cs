namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    /// <summary>
    /// Defines the configuration of a navigation items container.
    /// </summary>
    public interface INavigationItemContainer<T> where T : NavigationItem<T>
    {
        /// <summary>
        /// Gets a list of navigation items.
        /// </summary>
        IList<T> Items { get; }
    }
}
