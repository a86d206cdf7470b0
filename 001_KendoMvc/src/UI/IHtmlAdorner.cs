namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the visitor interface for Html adorners
    /// </summary>
    public interface IHtmlAdorner
    {
        /// <summary>
        /// Adds the current adorner's modifications to the passed in HTML node.
        /// </summary>
        /// <param name="target">The node that is going to be modified.</param>
        void ApplyTo(IHtmlNode target);
    }
}
