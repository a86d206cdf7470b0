/*
 * Renders a scheduler as a div plus an initialization script built from its options. The
 * constructor creates an empty data source, empty view and resource lists, PDF settings, and
 * message texts that hold a reference back to this scheduler. Serialize starts from the registered
 * event handlers and then adds the options: the data source always, the other groups only when
 * they have content, and the single values only when they are set. WriteInitializationScript
 * passes that dictionary to the initializer under the name "Scheduler". WriteHtml writes the div
 * with the component id and the extra HTML attributes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Kendo.Mvc.Infrastructure;

using Microsoft.AspNetCore.Mvc.Rendering;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The scheduler: a div and the script that turns it into a scheduler over its data source,
    /// with its views and resources.
    /// </summary>
    public class Scheduler<T> : WidgetBase, IScheduler where T : class, ISchedulerEvent
    {
        public Scheduler(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer, null)
        {
            UrlGenerator = urlGenerator;
            DataSource = new DataSource();
            Views = new List<SchedulerViewBase>();
            Resources = new List<SchedulerResource>();
            // Gives the message texts a reference to the scheduler they belong to.
            Messages = new SchedulerMessagesSettings<T> { Scheduler = this };
            Pdf = new PDFSettings();
        }

        public IUrlGenerator UrlGenerator { get; private set; }

        public DataSource DataSource { get; private set; }

        public List<SchedulerViewBase> Views { get; private set; }

        public List<SchedulerResource> Resources { get; private set; }

        public SchedulerMessagesSettings<T> Messages { get; private set; }

        public PDFSettings Pdf { get; private set; }

        /// <summary>
        /// The day shown first.
        /// </summary>
        public DateTime? Date { get; set; }

        public string Timezone { get; set; }

        public int? Height { get; set; }

        public override IDictionary<string, object> Serialize()
        {
            // The event handlers are copied into a new dictionary, so adding options does not
            // change Events. An option key equal to an event name would overwrite that handler in
            // the result.
            var json = new Dictionary<string, object>(Events);

            // Written even when nothing was configured, unlike the groups below, which are left
            // out when empty.
            json["dataSource"] = DataSource.ToJson();

            if (Views.Any())
            {
                json["views"] = Views.ToJson();
            }

            if (Resources.Any())
            {
                json["resources"] = Resources.ToJson();
            }

            var messages = Messages.Serialize();
            if (messages.Any())
            {
                json["messages"] = messages;
            }

            var pdf = Pdf.ToJson();
            if (pdf.Any())
            {
                json["pdf"] = pdf;
            }

            if (Date.HasValue)
            {
                json["date"] = Date;
            }

            // Checked with string.IsNullOrEmpty, so an empty timezone is left out, but whitespace
            // is still written.
            if (!string.IsNullOrEmpty(Timezone))
            {
                json["timezone"] = Timezone;
            }

            if (Height.HasValue)
            {
                json["height"] = Height;
            }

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
