namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    /// <summary>
    /// A builder for the <see cref="IHtmlNode"/> hierarchy.
    /// Employs the Builder pattern (http://en.wikipedia.org/wiki/Builder_pattern).
    /// </summary>
    public interface IHtmlBuilder
    {
        /// <summary>
        /// Builds the tree of nodes and returns the root node of the tree.
        /// </summary>
        /// <returns>The root node of the tree.</returns>
        IHtmlNode Build();

        /// <summary>
        /// Gets the adorners which will be used to convert the element into HTML.
        /// </summary>
        IList<IHtmlAdorner> Adorners { get; }
    }
}
