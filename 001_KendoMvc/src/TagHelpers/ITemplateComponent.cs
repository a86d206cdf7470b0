using System.Collections.Generic;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// A tag helper that takes templates from its template child tags: the key is the child tag's
    /// name (e.g. "content-template"), the value the client-side template it hands on.
    /// </summary>
    public interface ITemplateComponent
    {
        /// <summary>
        /// The templates, keyed by the name of the template tag.
        /// </summary>
        IDictionary<string, string> Templates { get; }
    }
}
