namespace Kendo.Mvc.UI
{
    using System.IO;
    using System.Net;

    /// <summary>
    /// A node that writes its text HTML-encoded and nothing else.
    /// </summary>
    public class TextNode : HtmlElement
    {
        private readonly string text;

        public TextNode(string text) : base(string.Empty)
        {
            this.text = text;
        }

        public override void WriteTo(TextWriter writer)
        {
            writer.Write(WebUtility.HtmlEncode(text));
        }
    }
}
