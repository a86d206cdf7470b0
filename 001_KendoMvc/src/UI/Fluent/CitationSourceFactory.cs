using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent interface for configuring the Source of the Citation.
    /// </summary>
    public class CitationSourceFactory : IHideObjectMembers
    {
        /// <summary>
        /// This is the component's own list, not a copy. Every Add changes the component directly.
        /// </summary>
        private readonly List<CitationSource> container;

        /// <summary>
        /// Creates a new instance of type <see cref="CitationSourceFactory"/>.
        /// </summary>
        /// <param name="container">The source list that should be configured.</param>
        public CitationSourceFactory(List<CitationSource> container)
        {
            this.container = container;
        }

        /// <summary>
        /// Adds a new source to the factory.
        /// </summary>
        public virtual CitationSourceBuilder Add()
        {
            // The source is added before its builder is returned, so an Add with no further calls
            // still leaves an empty entry in the list.
            var source = new CitationSource();
            container.Add(source);

            return new CitationSourceBuilder(source);
        }
    }
}
