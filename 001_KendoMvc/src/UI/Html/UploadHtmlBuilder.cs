/*
 * Renders an Upload as a file input whose type, name and id are set first; the component's HTML
 * attributes can then replace them.
 */
namespace Kendo.Mvc.UI.Html
{
    using System.Collections.Generic;
    using System.Web;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.Infrastructure;

    public class UploadHtmlBuilder : HtmlBuilderBase
    {
        private readonly Upload upload;

        public UploadHtmlBuilder(Upload component) : base()
        {

            upload = component;
        }

        public IHtmlNode CreateUpload()
        {
            var builder = new HtmlElement("input", TagRenderMode.SelfClosing);

            var attributes = new Dictionary<string, object>
            {
                { "type", "file" },
                { "name", upload.Name },
                { "id", upload.Id },
            };

            // Indexer assignment lets a user attribute overwrite a default with the same key, such
            // as a supplied "id". Keys compare case-sensitively, so "ID" is added as a separate
            // entry.
            foreach (var item in upload.HtmlAttributes)
            {
                attributes[item.Key] = item.Value;
            }

            builder.Attributes(attributes);

            return builder;
        }

        protected override IHtmlNode BuildCore()
        {
            return CreateUpload();
        }
    }
}
