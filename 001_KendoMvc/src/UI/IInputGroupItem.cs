#nullable enable
using System.Collections.Generic;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents a Item for the InputGroup.
    /// </summary>
    public interface IInputGroupItem
    {
        /// <summary>
        /// Gets or sets the Item html attributes.
        /// </summary>
        IDictionary<string, object>? HtmlAttributes { get; set; }

        /// <summary>
        /// Gets or sets the CSS class names used for the Item element.
        /// </summary>
        string? CssClass { get; set; }

        /// <summary>
        /// Gets or sets whether the Item is disabled.
        /// </summary>
        bool? Enabled { get; set; }

        /// <summary>
        /// Gets or sets whether the Item text will be HTML encoded.
        /// </summary>
        bool? Encoded { get; set; }

        /// <summary>
        /// Gets or sets the Item Text.
        /// </summary>
        string? Label { get; set; }

        /// <summary>
        /// Gets or sets the Item value.
        /// </summary>
        string? Value { get; set; }
    }
}
