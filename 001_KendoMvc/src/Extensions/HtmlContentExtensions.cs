namespace Kendo.Mvc.Extensions
{
    using System.IO;
    using System.Text.Encodings.Web;
    using Microsoft.AspNetCore.Html;

    public static class HtmlContentExtensions
    {
        /// <summary>
        /// Writes the content (such as a rendered partial view) to a string.
        /// </summary>
        public static string ToHtmlString(this IHtmlContent content)
        {
            using (var writer = new StringWriter())
            {
                content.WriteTo(writer, HtmlEncoder.Default);
                return writer.ToString();
            }
        }

        /// <summary>
        /// The markup of a rendered partial view, to use as a template.
        /// </summary>
        public static string PartialViewToString(this IHtmlContent content)
        {
            return content.ToHtmlString();
        }
    }
}
