/*
 * Contract for building the TagBuilder of a tag helper's element; the tag helpers call it through
 * their Generator instead of creating tags themselves.
 */
namespace Kendo.Mvc.Rendering
{
    using System.Collections.Generic;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;

    /// <summary>
    /// Creates the elements that the tag helpers render.
    /// </summary>
    public interface IKendoHtmlGenerator
    {
        TagBuilder GenerateTag(string tagName, ViewContext viewContext, string id, string name, IDictionary<string, object> htmlAttributes);

        /// <summary>
        /// format is applied to the value, and modelExplorer supplies the model as a fallback
        /// value.
        /// </summary>
        TagBuilder GenerateInput(ViewContext viewContext, ModelExplorer modelExplorer, string id, string name, object value, string format, string type, IDictionary<string, object> htmlAttributes);

        TagBuilder GenerateRadioInput(ViewContext viewContext, ModelExplorer modelExplorer, string id, string name, object value, string format, IDictionary<string, object> htmlAttributes);
    }
}
