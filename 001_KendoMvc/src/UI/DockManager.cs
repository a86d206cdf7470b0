/*
 * Renders a DockManager widget. Its markup comes from DockManagerHtmlBuilder. Its client script
 * comes from the initializer, which is fed the dictionary that Serialize builds from the Events
 * entries plus the root pane settings.
 */
using Kendo.Mvc.Infrastructure;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Mvc.Rendering;
using System.IO;
using Kendo.Mvc.UI.Fluent;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the Kendo UI DockManager widget for ASP.NET MVC.
    /// </summary>
    public class DockManager : WidgetBase
    {
        internal IUrlGenerator UrlGenerator
        {
            get;
            private set;
        }
        public DockManager(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer)
        {
            UrlGenerator = urlGenerator;
            RootPane = new DockManagerRootPaneSettings();
        }
        /// <summary>
        /// Configures rootPane of the DockManager. For example root pane orientation, child panes etc.
        /// </summary>
        public DockManagerRootPaneSettings RootPane { get; set; }
        public override void WriteInitializationScript(System.IO.TextWriter writer)
        {
            // Serialize runs each time the script is written, so settings changed before this call
            // are included.
            writer.Write(Initializer.Initialize(Selector, "DockManager", Serialize()));
            base.WriteInitializationScript(writer);
        }
        public override IDictionary<string, object> Serialize()
        {
            // The dictionary starts as a copy of Events, so adding rootPane leaves Events
            // unchanged; base.Serialize is not called here.
            var json = new Dictionary<string, object>(Events);
            var rootPane = RootPane.ToJson();
            // An unconfigured root pane serializes to an empty dictionary and adds no key.
            if (rootPane.Any())
            {
                json["rootPane"] = rootPane;
            }
            return json;
        }
        protected override void WriteHtml(TextWriter writer)
        {
            var htmlBuilder = new DockManagerHtmlBuilder(this);
            htmlBuilder.Build().WriteTo(writer);
            base.WriteHtml(writer);
        }
    }
}
