using System.Collections.Generic;
using System.IO;

using Kendo.Mvc.Infrastructure;

using Microsoft.AspNetCore.Mvc.Rendering;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The scheduler: a div and the script that turns it into a scheduler over its data source.
    /// </summary>
    public class Scheduler<T> : WidgetBase where T : class, ISchedulerEvent
    {
        public Scheduler(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer, null)
        {
            UrlGenerator = urlGenerator;
            DataSource = new DataSource();
        }

        public IUrlGenerator UrlGenerator { get; private set; }

        public DataSource DataSource { get; private set; }

        public override IDictionary<string, object> Serialize()
        {
            var json = new Dictionary<string, object>(Events);

            json["dataSource"] = DataSource.ToJson();

            return json;
        }

        public override void WriteInitializationScript(TextWriter writer)
        {
            writer.Write(Initializer.Initialize(Selector, "Scheduler", Serialize()));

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
