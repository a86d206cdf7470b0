using System.Collections;
using System.Collections.Generic;
using Kendo.Mvc;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents a kendoMenu MenuItem object.
    /// </summary>
    public class MenuItem : NavigationItem<MenuItem>, INavigationItemContainer<MenuItem>
    {
        /// <summary>
        /// The collection is created with this item as its owner, so children added through Items
        /// are tied to this item. The private setter means callers fill the list but never replace
        /// it.
        /// </summary>
        public MenuItem()
        {
            Items = new LinkedObjectCollection<MenuItem>(this);
            IconSettings = new MenuItemIconSettings();
        }

        /// <summary>
        /// Gets the items. The items are of type <see cref="MenuItem"/>.
        /// </summary>
        public IList<MenuItem> Items
        {
            get;
            private set;
        }

        /// <summary>
        /// Sets the icon for the MenuItem.
        /// </summary>
        public string Icon { get; set; }

        /// <summary>
        /// Created in the constructor with a private setter, so callers can always configure icon
        /// settings without a null check.
        /// </summary>
        public MenuItemIconSettings IconSettings { get; private set; }

        public string IconClass { get; set; }

        /// <summary>
        /// Sets whether the MenuItem is a seperator if it has no Text and Image.
        /// </summary>
        public bool Separator { get; set; }

        /// <summary>
        /// Sets whether the MenuItem is a header element for its siblings.
        /// </summary>
        public bool GroupHeader { get; set; }

        /// <summary>
        /// Sets the description for the MenuItem.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Sets the application security actions to validate permissions.
        /// </summary>
        public string Actions { get; set; }
    }
}
