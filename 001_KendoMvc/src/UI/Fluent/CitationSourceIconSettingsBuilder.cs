namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent interface for configuring SourceIcon.
    /// </summary>
    public class CitationSourceIconSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// The name and variant are independent. Setting only one leaves the other at its current
        /// value.
        /// </summary>
        private readonly CitationSourceIconSettings container;

        /// <summary>
        /// Creates a new instance of type <see cref="CitationSourceIconSettingsBuilder"/>.
        /// </summary>
        /// <param name="settings">The source icon settings instance that should be configured.</param>
        public CitationSourceIconSettingsBuilder(CitationSourceIconSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Sets the name of the source font icon.
        /// </summary>
        /// <param name="value">The name value to set.</param>
        /// <returns>The object itself.</returns>
        public CitationSourceIconSettingsBuilder Name(string value)
        {
            // The name is not validated against the known icon set.
            container.Name = value;
            return this;
        }

        /// <summary>
        /// Sets the variant of the source icon.
        /// </summary>
        /// <param name="value">The variant value to set.</param>
        /// <returns>The object itself.</returns>
        public CitationSourceIconSettingsBuilder Variant(IconVariant value)
        {
            container.Variant = value;
            return this;
        }
    }
}
