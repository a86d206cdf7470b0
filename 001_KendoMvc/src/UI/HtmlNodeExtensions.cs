namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.IO;

    public static class HtmlNodeExtensions
    {
        /// <summary>
        /// Writes the nodes one after the other, in sequence order.
        /// </summary>
        public static void WriteTo(this IEnumerable<IHtmlNode> nodes, TextWriter writer)
        {
            foreach (var node in nodes)
            {
                node.WriteTo(writer);
            }
        }
    }
}
