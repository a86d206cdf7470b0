namespace Kendo.Mvc.UI
{
    using System.IO;

    /// <summary>
    /// A node without a tag of its own: only its content (template, HTML or children) is written.
    /// </summary>
    public class HtmlFragment : HtmlElement
    {
        public HtmlFragment() : base(string.Empty)
        {
        }

        public override void WriteTo(TextWriter writer)
        {
            WriteContent(writer);
        }
    }
}
