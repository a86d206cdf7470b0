
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Writes icon options straight onto the item's icon settings; later calls overwrite earlier
    /// ones.
    /// </summary>
    public class FileManagerToolbarItemIconSettingsBuilder : IHideObjectMembers
    {
        private readonly FileManagerToolbarItemIconSettings container;

        public FileManagerToolbarItemIconSettingsBuilder(FileManagerToolbarItemIconSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Sets the name of the icon to be displayed to the
        /// <see cref="FileManagerToolbarItemIconSettings.Name"/> property.
        /// </summary>
        /// <param name="value">A <see cref="string"/> that represents the icon name.</param>
        /// <returns>The builder object.</returns>
        public FileManagerToolbarItemIconSettingsBuilder Name(string value)
        {
            // Stored as given, with no check for null or empty names.
            container.Name = value;

            return this;
        }

        /// <summary>
        /// Sets the <see cref="IconVariant"/> to display to the
        /// <see cref="FileManagerToolbarItemIconSettings.Variant"/> property.
        /// </summary>
        /// <param name="value">The <see cref="IconVariant"/> to display.</param>
        /// <returns>The builder object.</returns>
        public FileManagerToolbarItemIconSettingsBuilder Variant(IconVariant value)
        {
            container.Variant = value;

            return this;
        }
    }
}
