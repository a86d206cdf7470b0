namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.IO;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.Infrastructure;
    using Microsoft.AspNetCore.Mvc.Rendering;

    /// <summary>
    /// The container that lays out a pivot grid, its configurator and its button; its content
    /// comes from a template.
    /// </summary>
    public class PivotContainer : WidgetBase
    {
        public PivotContainer(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer)
        {
            UrlGenerator = urlGenerator;
            Template = new HtmlTemplate();
        }

        public IUrlGenerator UrlGenerator { get; private set; }

        public HtmlTemplate Template { get; private set; }

        /// <summary>
        /// Where the configurator sits: "left", "right", "top" or "bottom".
        /// </summary>
        public string ConfiguratorPosition { get; set; }

        public override void WriteInitializationScript(TextWriter writer)
        {
            writer.Write(Initializer.Initialize(Selector, "PivotContainer", Serialize()));

            base.WriteInitializationScript(writer);
        }

        public override IDictionary<string, object> Serialize()
        {
            var json = base.Serialize();

            if (ConfiguratorPosition.HasValue())
            {
                json["configuratorPosition"] = ConfiguratorPosition;
            }

            return json;
        }

        protected override void WriteHtml(TextWriter writer)
        {
            new PivotContainerHtmlBuilder(this).Build().WriteTo(writer);

            base.WriteHtml(writer);
        }
    }
}
