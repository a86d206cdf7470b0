namespace Kendo.Mvc.UI
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using Microsoft.AspNetCore.Mvc.Rendering;

    /// <summary>
    /// A node of the HTML tree that the HTML builders produce and write.
    /// </summary>
    public interface IHtmlNode
    {
        string TagName { get; }

        TagRenderMode RenderMode { get; set; }

        IList<IHtmlNode> Children { get; }

        IHtmlNode Attribute(string key, string value);

        IHtmlNode Attributes(object attributes);

        IHtmlNode Attributes<TKey, TValue>(IDictionary<TKey, TValue> attributes);

        IHtmlNode ToggleAttribute(string key, string value, bool condition);

        IHtmlNode AddClass(params string[] classes);

        IHtmlNode PrependClass(params string[] classes);

        IHtmlNode ToggleClass(string @class, bool condition);

        IHtmlNode Html(string value);

        IHtmlNode Text(string value);

        IHtmlNode Template(Action<TextWriter> value);

        IHtmlNode AppendTo(IHtmlNode parent);

        void WriteTo(TextWriter writer);

        /// <summary>
        /// A TagBuilder with the node's tag, attributes and content.
        /// </summary>
        TagBuilder ToTagBuilder();
    }
}
