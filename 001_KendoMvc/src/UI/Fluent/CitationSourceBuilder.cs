namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent interface for configuring the sources of the Citation.
    /// </summary>
    public class CitationSourceBuilder : IHideObjectMembers
    {
        /// <summary>
        /// This builder edits one source entry that the factory has already added to the list, so
        /// edits apply even if the builder is dropped.
        /// </summary>
        private readonly CitationSource container;

        /// <summary>
        /// Creates a new instance of type <see cref="CitationSourceBuilder"/>.
        /// </summary>
        /// <param name="settings">The source instance that should be configured.</param>
        public CitationSourceBuilder(CitationSource settings)
        {
            container = settings;
        }

        /// <summary>
        /// Sets the URL of the source.
        /// </summary>
        /// <param name="value">The url value to set.</param>
        /// <returns>The object itself.</returns>
        public CitationSourceBuilder Url(string value)
        {
            // The URL is stored verbatim, with no format check or encoding.
            container.Url = value;
            return this;
        }

        /// <summary>
        /// Sets the title of the source.
        /// </summary>
        /// <param name="value">The title value to set.</param>
        /// <returns>The object itself.</returns>
        public CitationSourceBuilder Title(string value)
        {
            container.Title = value;
            return this;
        }

        /// <summary>
        /// Sets the description of the source.
        /// </summary>
        /// <param name="value">The description value to set.</param>
        /// <returns>The object itself.</returns>
        public CitationSourceBuilder Description(string value)
        {
            container.Description = value;
            return this;
        }
    }
}
