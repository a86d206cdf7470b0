namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    /// <summary>
    /// Render HTML attributes.
    /// </summary>
    public interface IHtmlAttributesContainer
    {
        /// <summary>
        /// Gets the HTML attributes dictionary.
        /// </summary>
        /// <value>The HTML attributes dictionary.</value>
        IDictionary<string, object> HtmlAttributes
        {
            // Getter only: callers add attributes to the returned dictionary instead of assigning
            // a new one.
            get;
        }
    }
}
