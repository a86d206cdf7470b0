namespace Kendo.Mvc.UI.Fluent
{
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Defines the configuration options for the icon of the command.
    /// </summary>
    public class EditorAICommandSettingsIconSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// Every call writes through to this settings object, so changes show up in the instance
        /// the caller passed in rather than in a copy.
        /// </summary>
        private readonly EditorAICommandSettingsIconSettings container;

        /// <summary>
        /// Initializes a new instance of the <see cref="EditorAICommandSettingsIconSettingsBuilder" /> class.
        /// </summary>
        /// <param name="settings">The icon settings.</param>
        public EditorAICommandSettingsIconSettingsBuilder(EditorAICommandSettingsIconSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Specifies the icon name.
        /// Determines which icons from the Kendo UI theme fonts can be added.
        /// </summary>
        /// <param name="value">The name of the icon.</param>
        public EditorAICommandSettingsIconSettingsBuilder Name(string value)
        {
            // No check here: null or empty strings are stored as given, and a later call replaces
            // the earlier value.
            container.Name = value;
            // Returning the builder lets Name and Variant be chained in either order.
            return this;
        }

        /// <summary>
        /// Specifies the icon variant.
        /// Determines which icon variant from the Kendo UI theme fonts can be added.
        /// </summary>
        /// <param name="value">The name of the variant.</param>
        public EditorAICommandSettingsIconSettingsBuilder Variant(string value)
        {
            container.Variant = value;
            return this;
        }
    }
}
