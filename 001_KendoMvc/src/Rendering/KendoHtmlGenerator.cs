/*
 * Builds elements in two layers: GenerateTag creates the element with its attributes, id and name,
 * and both input methods start from it before adding a type and a value attribute. Values are
 * turned into text with the current culture.
 */
namespace Kendo.Mvc.Rendering
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;

    /// <summary>
    /// Builds tags with the given id, name and attributes. Inputs take their value from the posted
    /// model state first, then from the given value, then from the model.
    /// </summary>
    public class KendoHtmlGenerator : IKendoHtmlGenerator
    {
        public TagBuilder GenerateTag(string tagName, ViewContext viewContext, string id, string name, IDictionary<string, object> htmlAttributes)
        {
            var tag = new TagBuilder(tagName);

            if (htmlAttributes != null)
            {
                // Attributes are merged first, so an explicit id or name below replaces one in
                // htmlAttributes: {id = "a"} with id "b" renders id="b". An empty id or name
                // leaves the attribute as given.
                tag.MergeAttributes(htmlAttributes, true);
            }

            if (!string.IsNullOrEmpty(id))
            {
                tag.MergeAttribute("id", id, true);
            }

            if (!string.IsNullOrEmpty(name))
            {
                tag.MergeAttribute("name", name, true);
            }

            return tag;
        }

        public TagBuilder GenerateInput(ViewContext viewContext, ModelExplorer modelExplorer, string id, string name, object value, string format, string type, IDictionary<string, object> htmlAttributes)
        {
            var tag = GenerateTag("input", viewContext, id, name, htmlAttributes);
            // Self-closing mode renders <input ... /> with no end tag.
            tag.TagRenderMode = TagRenderMode.SelfClosing;

            if (!string.IsNullOrEmpty(type))
            {
                tag.MergeAttribute("type", type, true);
            }

            // The model state entry wins, so a redisplayed form shows what the user typed, even
            // text that failed to bind. A missing entry or a null attempted value falls through to
            // the given value, then to the model.
            var text = AttemptedValue(viewContext, name) ?? Format(value ?? modelExplorer?.Model, format);
            if (text != null)
            {
                tag.MergeAttribute("value", text, true);
            }

            return tag;
        }

        public TagBuilder GenerateRadioInput(ViewContext viewContext, ModelExplorer modelExplorer, string id, string name, object value, string format, IDictionary<string, object> htmlAttributes)
        {
            var tag = GenerateTag("input", viewContext, id, name, htmlAttributes);
            tag.TagRenderMode = TagRenderMode.SelfClosing;
            tag.MergeAttribute("type", "radio", true);

            // A radio's value is its own option value, taken neither from model state nor from the
            // model; no checked attribute is set here.
            var text = Format(value, format);
            if (text != null)
            {
                tag.MergeAttribute("value", text, true);
            }

            return tag;
        }

        private static string AttemptedValue(ViewContext viewContext, string name)
        {
            if (viewContext != null && !string.IsNullOrEmpty(name) &&
                viewContext.ViewData.ModelState.TryGetValue(name, out var entry))
            {
                return entry.AttemptedValue;
            }

            return null;
        }

        private static string Format(object value, string format)
        {
            if (value == null)
            {
                return null;
            }

            // format is a composite format string: "{0:N2}" with 1234.5 under en-US gives
            // "1,234.50", while "N2" without a placeholder would be written as it stands.
            return string.IsNullOrEmpty(format)
                ? Convert.ToString(value, CultureInfo.CurrentCulture)
                : string.Format(CultureInfo.CurrentCulture, format, value);
        }
    }
}
