/*
 * Builds one HTML element in memory and writes it as markup, either straight to a TextWriter or as
 * an ASP.NET Core TagBuilder. Attributes live in an ordered list searched without regard to case,
 * so they are written in the order first set, and setting a key again replaces it in place. The
 * class helpers read the "class" attribute into a list, edit that list and write it back joined by
 * single spaces. WriteTo and ToTagBuilder share WriteContent, where a template wins over inner
 * HTML, which wins over the children.
 */
namespace Kendo.Mvc.UI
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Net;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Routing;

    /// <summary>
    /// An HTML element with attributes and content. The content is, in this order of precedence,
    /// a template, raw inner HTML, or the child nodes.
    /// </summary>
    public class HtmlElement : IHtmlNode
    {
        /// <summary>
        /// A list rather than a dictionary keeps insertion order; a replaced pair also takes the
        /// new key's spelling, so Attribute("ID", "x") over "id" leaves "ID" in the same position.
        /// </summary>
        private readonly List<KeyValuePair<string, string>> attributes = new List<KeyValuePair<string, string>>();
        /// <summary>
        /// Html stores the string verbatim and Text stores it encoded, each overwriting the other;
        /// while null, the children are written instead.
        /// </summary>
        private string innerHtml;
        /// <summary>
        /// When set, WriteContent calls it and ignores both innerHtml and Children.
        /// </summary>
        private Action<TextWriter> template;

        public HtmlElement(string tagName) : this(tagName, TagRenderMode.Normal)
        {
        }

        public HtmlElement(string tagName, TagRenderMode renderMode)
        {
            TagName = tagName;
            RenderMode = renderMode;
            Children = new List<IHtmlNode>();
        }

        public string TagName { get; private set; }

        public TagRenderMode RenderMode { get; set; }

        public IList<IHtmlNode> Children { get; private set; }

        public string InnerHtml
        {
            get { return innerHtml; }
        }

        public string GetAttribute(string key)
        {
            var index = IndexOf(key);
            return index < 0 ? null : attributes[index].Value;
        }

        public IHtmlNode Attribute(string key, string value)
        {
            var index = IndexOf(key);
            var pair = new KeyValuePair<string, string>(key, value);

            if (index < 0)
            {
                attributes.Add(pair);
            }
            else
            {
                attributes[index] = pair;
            }

            return this;
        }

        public IHtmlNode Attributes(object attributes)
        {
            // The object's properties become the dictionary's keys and values, then go through the
            // same conversion as any dictionary.
            return Attributes<string, object>(new RouteValueDictionary(attributes));
        }

        public IHtmlNode Attributes<TKey, TValue>(IDictionary<TKey, TValue> attributes)
        {
            foreach (var pair in attributes)
            {
                // Keys and values use the invariant culture, so 1.5 is written as "1.5" under any
                // current culture; booleans become lowercase through ToText.
                Attribute(Convert.ToString(pair.Key, CultureInfo.InvariantCulture), ToText(pair.Value));
            }

            return this;
        }

        public IHtmlNode ToggleAttribute(string key, string value, bool condition)
        {
            if (condition)
            {
                return Attribute(key, value);
            }

            // With the condition false the key is removed, and a missing key leaves the element
            // unchanged.
            var index = IndexOf(key);
            if (index >= 0)
            {
                attributes.RemoveAt(index);
            }

            return this;
        }

        public IHtmlNode AddClass(params string[] classes)
        {
            var current = Classes();
            // Null, empty and already present names are skipped: with class "a b", AddClass("b",
            // "c", "") gives "a b c".
            current.AddRange(classes.Where(c => !string.IsNullOrEmpty(c) && !current.Contains(c)));
            return Attribute("class", string.Join(" ", current));
        }

        public IHtmlNode PrependClass(params string[] classes)
        {
            var current = Classes();
            // New names go in front in their given order: with class "a b", PrependClass("c", "a")
            // gives "c a b".
            current.InsertRange(0, classes.Where(c => !string.IsNullOrEmpty(c) && !current.Contains(c)));
            return Attribute("class", string.Join(" ", current));
        }

        /// <summary>
        /// Removes the given classes; classes the element does not have are skipped.
        /// </summary>
        public IHtmlNode RemoveClass(params string[] classes)
        {
            var current = Classes();
            // Every matching entry is removed and the attribute is rewritten even when nothing
            // matched or the list ends up empty, which leaves class="".
            current.RemoveAll(c => classes.Contains(c));
            return Attribute("class", string.Join(" ", current));
        }

        public IHtmlNode ToggleClass(string @class, bool condition)
        {
            if (condition)
            {
                return AddClass(@class);
            }

            var current = Classes();
            // Only the first occurrence is removed, and the attribute is rewritten only when
            // something was removed.
            if (current.Remove(@class))
            {
                Attribute("class", string.Join(" ", current));
            }

            return this;
        }

        public IHtmlNode Html(string value)
        {
            innerHtml = value;
            return this;
        }

        public IHtmlNode Text(string value)
        {
            innerHtml = WebUtility.HtmlEncode(value);
            return this;
        }

        public IHtmlNode Template(Action<TextWriter> value)
        {
            template = value;
            return this;
        }

        public IHtmlNode AppendTo(IHtmlNode parent)
        {
            parent.Children.Add(this);
            return this;
        }

        public virtual void WriteTo(TextWriter writer)
        {
            // EndTag writes only the closing tag; SelfClosing and StartTag write the opening tag
            // and stop; Normal writes the opening tag, the content and the closing tag.
            if (RenderMode != TagRenderMode.EndTag)
            {
                writer.Write('<');
                writer.Write(TagName);

                foreach (var pair in attributes)
                {
                    writer.Write(' ');
                    writer.Write(pair.Key);
                    writer.Write("=\"");
                    // Values are HTML-encoded and a null value is written as an empty one, e.g.
                    // title=""; keys are written as given.
                    writer.Write(WebUtility.HtmlEncode(pair.Value ?? string.Empty));
                    writer.Write('"');
                }

                writer.Write(RenderMode == TagRenderMode.SelfClosing ? " />" : ">");
            }

            if (RenderMode == TagRenderMode.SelfClosing || RenderMode == TagRenderMode.StartTag)
            {
                return;
            }

            if (RenderMode == TagRenderMode.Normal)
            {
                WriteContent(writer);
            }

            writer.Write("</");
            writer.Write(TagName);
            writer.Write('>');
        }

        protected void WriteContent(TextWriter writer)
        {
            if (template != null)
            {
                template(writer);
            }
            else if (innerHtml != null)
            {
                writer.Write(innerHtml);
            }
            else
            {
                foreach (var child in Children)
                {
                    child.WriteTo(writer);
                }
            }
        }

        public TagBuilder ToTagBuilder()
        {
            var tag = new TagBuilder(TagName) { TagRenderMode = RenderMode };

            foreach (var pair in attributes)
            {
                tag.Attributes[pair.Key] = pair.Value;
            }

            // The content is rendered to a string first and then appended as HTML, so it is not
            // encoded again.
            using (var writer = new StringWriter())
            {
                WriteContent(writer);
                tag.InnerHtml.AppendHtml(writer.ToString());
            }

            return tag;
        }

        public override string ToString()
        {
            using (var writer = new StringWriter())
            {
                WriteTo(writer);
                return writer.ToString();
            }
        }

        private int IndexOf(string key)
        {
            return attributes.FindIndex(pair => string.Equals(pair.Key, key, StringComparison.OrdinalIgnoreCase));
        }

        private List<string> Classes()
        {
            var value = GetAttribute("class");
            // Splitting drops empty entries, so "a  b" yields two names and any rewrite collapses
            // the extra spaces.
            return string.IsNullOrEmpty(value)
                ? new List<string>()
                : value.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).ToList();
        }

        private static string ToText(object value)
        {
            // Convert.ToString gives "True" and "False" for booleans; this turns them into the
            // lowercase forms HTML and JavaScript expect.
            if (value is bool)
            {
                return (bool)value ? "true" : "false";
            }

            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}
