using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Appends toolbar items to the list it was given, so the order of Add calls is the order of
    /// the items.
    /// </summary>
    public class FileManagerToolbarSettingsItemFactory : IHideObjectMembers
    {
        private readonly List<FileManagerToolbarSettingsItem> container;

        /// <summary>
        /// Creates a new instance of the <see cref="FileManagerToolbarSettingsItemFactory" /> class.
        /// </summary>
        /// <param name="container">A <see cref="System.Collections.Generic.List{T}"/> of <see cref="FileManagerToolbarSettingsItem"/> that will be filled.</param>
        public FileManagerToolbarSettingsItemFactory(List<FileManagerToolbarSettingsItem> container)
        {
            this.container = container;
        }

        /// <summary>
        /// Adds an item to the <see cref="FileManagerToolbarSettings.Items"/> collection.
        /// </summary>
        /// <returns>The builder object to construct the item.</returns>
        public virtual FileManagerToolbarSettingsItemBuilder Add()
        {
            // The item goes into the list before it is configured; the returned builder edits that
            // same instance, so settings made through it afterwards still take effect.
            var item = new FileManagerToolbarSettingsItem();

            container.Add(item);

            return new FileManagerToolbarSettingsItemBuilder(item);
        }

        /// <summary>
        /// Sets the name of the item to the <see cref="FileManagerToolbarSettingsItem.Name"/> property.
        /// </summary>
        /// <param name="name">A <see cref="string"/> that represents the name of the button.</param>
        /// <returns>The builder object to construct the item.</returns>
        public virtual FileManagerToolbarSettingsItemBuilder Add(string name)
        {
            // Name is stored unchecked; calling Add twice with one name adds two separate items.
            var item = new FileManagerToolbarSettingsItem
            {
                Name = name
            };

            container.Add(item);

            return new FileManagerToolbarSettingsItemBuilder(item);
        }
    }
}
