namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent interface for configuring SVGIcon.
    /// </summary>
    public class CitationSvgIconSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// This edits the main SVG icon settings, not the source SVG icon settings that are
        /// configured elsewhere.
        /// </summary>
        private readonly CitationSvgIconSettings container;

        /// <summary>
        /// Creates a new instance of type <see cref="CitationSvgIconSettingsBuilder"/>.
        /// </summary>
        /// <param name="settings">The SVG icon settings instance that should be configured.</param>
        public CitationSvgIconSettingsBuilder(CitationSvgIconSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Sets the name of the SVG icon.
        /// </summary>
        /// <param name="value">The name value to set.</param>
        /// <returns>The object itself.</returns>
        public CitationSvgIconSettingsBuilder Name(string value)
        {
            // A repeated call overwrites the earlier name. An empty value is kept as is.
            container.Name = value;
            return this;
        }

        /// <summary>
        /// Sets the variant of the SVG icon.
        /// </summary>
        /// <param name="value">The variant value to set.</param>
        /// <returns>The object itself.</returns>
        public CitationSvgIconSettingsBuilder Variant(IconVariant value)
        {
            container.Variant = value;
            return this;
        }
    }
}
