namespace Kendo.Mvc.UI
{
    using System;
    using System.Collections;

    /// <summary>
    /// Defines the configuration of a navigation binding.
    /// </summary>
    public interface INavigationBinding<T> where T : NavigationItem<T>
    {
        /// <summary>
        /// Gets an item's children.
        /// </summary>
        /// <param name="parent">The item.</param>
        /// <returns>IEnumerable.</returns>
        IEnumerable Children(object parent);

        /// <summary>
        /// Defines custom rules set to a navigation item from its binding data item.
        /// </summary>
        /// <param name="item"></param>
        /// <param name="value"></param>
        void ItemDataBound(T item, object value);

        /// <summary>
        /// Gets the type of binding data item.
        /// </summary>
        Type Type { get; }
    }
}
