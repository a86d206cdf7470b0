/*
 * Configures the button tied to a pivot configurator and writes its markup and initialization
 * script. Serialize adds the configurator id and the text only when each is set. WriteHtml takes
 * its element from PivotConfiguratorButtonHtmlBuilder, which is given this widget, then lets the
 * base class write.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.Infrastructure;
    using Microsoft.AspNetCore.Mvc.Rendering;

    /// <summary>
    /// The button that opens a pivot configurator, given by its id.
    /// </summary>
    public class PivotConfiguratorButton : WidgetBase
    {
        public PivotConfiguratorButton(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer)
        {
            UrlGenerator = urlGenerator;
        }

        public IUrlGenerator UrlGenerator { get; private set; }

        public string Configurator { get; set; }

        public string Text { get; set; }

        public override void WriteInitializationScript(TextWriter writer)
        {
            writer.Write(Initializer.Initialize(Selector, "PivotConfiguratorButton", Serialize()));

            base.WriteInitializationScript(writer);
        }

        /// <summary>
        /// Event handlers first, then each option that is set; unset options leave their key out.
        /// </summary>
        public override IDictionary<string, object> Serialize()
        {
            var json = base.Serialize();

            if (Configurator.HasValue())
            {
                // The id is written as a plain string, unlike the data-source names elsewhere in
                // this document, which are wrapped in a ClientHandlerDescriptor.
                json["configurator"] = Configurator;
            }

            if (Text.HasValue())
            {
                json["text"] = Text;
            }

            return json;
        }

        protected override void WriteHtml(TextWriter writer)
        {
            var html = new PivotConfiguratorButtonHtmlBuilder(this).Build();

            html.WriteTo(writer);

            base.WriteHtml(writer);
        }
    }
}
