using System.Collections.Generic;
using System.IO;

using Kendo.Mvc.Infrastructure;

using Microsoft.AspNetCore.Mvc.Rendering;

namespace Kendo.Mvc.UI
{
    public class FileManager : WidgetBase
    {
        public FileManager(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer, null)
        {
            UrlGenerator = urlGenerator;
        }

        public IUrlGenerator UrlGenerator { get; private set; }

        public override IDictionary<string, object> Serialize()
        {
            var json = new Dictionary<string, object>(Events);

            return json;
        }

        public override void WriteInitializationScript(TextWriter writer)
        {
            writer.Write(Initializer.Initialize(Selector, "FileManager", Serialize()));

            base.WriteInitializationScript(writer);
        }

        protected override void WriteHtml(TextWriter writer)
        {
            new HtmlElement("div")
                .Attribute("id", Id)
                .Attributes(HtmlAttributes)
                .WriteTo(writer);

            base.WriteHtml(writer);
        }
    }
}
