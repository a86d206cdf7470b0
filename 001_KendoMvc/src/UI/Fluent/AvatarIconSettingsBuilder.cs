using Kendo.Mvc.UI;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// The fluent API for configuring the avatar icon.
    /// </summary>
    public class AvatarIconSettingsBuilder: IHideObjectMembers
    {
        /// <summary>
        /// Setters write straight into the passed settings object, so the avatar sees every change
        /// made through this builder.
        /// </summary>
        private readonly AvatarIconSettings container;

        /// <summary>
        /// Initializes a new instance of the <see cref="AvatarIconSettingsBuilder"/> class.
        /// </summary>
        /// <param name="settings">The settings.</param>
        public AvatarIconSettingsBuilder(AvatarIconSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Sets the icon name.
        /// </summary>
        /// <param name="value">The string icon name value.</param>
        public AvatarIconSettingsBuilder Name(string value)
        {
            // The name is stored as given, with no check for null or empty.
            container.Name = value;
            return this;
        }

        /// <summary>
        /// Sets the icon background variant style.
        /// </summary>
        /// <param name="value">The enum value for the icon variant.</param>
        public AvatarIconSettingsBuilder Variant(IconVariant value)
        {
            // A later call replaces the variant set by an earlier one.
            container.Variant = value;
            return this;
        }
    }
}
