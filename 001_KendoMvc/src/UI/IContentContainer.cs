namespace Kendo.Mvc.UI
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Defines a component which renders custom content.
    /// </summary>
    public interface IContentContainer
    {
        /// <summary>
        /// Gets the HTML attributes of the content element.
        /// </summary>
        IDictionary<string, object> ContentHtmlAttributes
        {
            // Getter only, so attributes are added to the returned dictionary rather than
            // replacing it.
            get;
        }

        /// <summary>
        /// Gets or sets the action which renders the content.
        /// </summary>
        Action Content
        {
            get;
            set;
        }
    }
}
