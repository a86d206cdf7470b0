namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent interface for configuring SourceSVGIcon.
    /// </summary>
    public class CitationSourceSVGIconSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// This edits the settings object for the source SVG icon, which is separate from the
        /// source font icon settings.
        /// </summary>
        private readonly CitationSourceSVGIconSettings container;

        /// <summary>
        /// Creates a new instance of type <see cref="CitationSourceSVGIconSettingsBuilder"/>.
        /// </summary>
        /// <param name="settings">The source SVG icon settings instance that should be configured.</param>
        public CitationSourceSVGIconSettingsBuilder(CitationSourceSVGIconSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Sets the name of the source SVG icon.
        /// </summary>
        /// <param name="value">The name value to set.</param>
        /// <returns>The object itself.</returns>
        public CitationSourceSVGIconSettingsBuilder Name(string value)
        {
            // The name is stored as given. An unknown name is not detected here.
            container.Name = value;
            return this;
        }

        /// <summary>
        /// Sets the variant of the source SVG icon.
        /// </summary>
        /// <param name="value">The variant value to set.</param>
        /// <returns>The object itself.</returns>
        public CitationSourceSVGIconSettingsBuilder Variant(IconVariant value)
        {
            container.Variant = value;
            return this;
        }
    }
}
