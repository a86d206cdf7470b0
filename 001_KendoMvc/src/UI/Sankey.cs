/*
 * Configures a Sankey widget and writes it out as HTML markup plus an initialization script. The
 * constructor creates every nested settings section. Serialize collects the events, the sections
 * and the scalar options into one dictionary keyed by the client option names.
 * WriteInitializationScript passes that dictionary to the injected initializer together with the
 * widget's selector. Empty sections and unset options are left out, so the output holds only what
 * was configured.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using System.IO;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.Infrastructure;

    ///<summary>
    /// Represents a Sankey widget
    ///</summary>
    public class Sankey : WidgetBase
    {
        /// <summary>
        /// Set once by the constructor; the setter is private.
        /// </summary>
        internal IUrlGenerator UrlGenerator { get; private set; }

        public Sankey(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator) 
            : base(viewContext, initializer)
        {
            this.UrlGenerator = urlGenerator;
            
            // Every section starts as an empty settings object, so Serialize can call ToJson on
            // each one directly; an empty section adds no key.
            Data = new SankeyDataSettings();
            Labels = new SankeyLabelsSettings();
            Legend = new SankeyLegendSettings();
            Links = new SankeyLinksSettings();
            Messages = new SankeyMessagesSettings();
            Nodes = new SankeyNodesSettings();
            Title = new SankeyTitleSettings();
            Tooltip = new SankeyTooltipSettings();
        }

        
        public SankeyDataSettings Data { get; set; }
        
        /// <summary>
        /// The nullable flags start as null, so only values the caller chose are written.
        /// </summary>
        public bool? DisableAutoLayout { get; set; }
        
        public bool? DisableKeyboardNavigation { get; set; }
        
        public SankeyLabelsSettings Labels { get; set; }
        
        public SankeyLegendSettings Legend { get; set; }
        
        public SankeyLinksSettings Links { get; set; }
        
        public SankeyMessagesSettings Messages { get; set; }
        
        public SankeyNodesSettings Nodes { get; set; }
        
        public SankeyTitleSettings Title { get; set; }
        
        public SankeyTooltipSettings Tooltip { get; set; }
        
        public string Theme { get; set; }

        ///<summary>
        /// Renders the initialization script to the specified text writer
        ///</summary>
        ///<param name="writer">
        /// A System.IO.TextWriter that represents the output stream.
        ///</param>
        public override void WriteInitializationScript(System.IO.TextWriter writer)
        {
            // Serialize builds the full option dictionary, and the initializer turns it into
            // script for the element matched by Selector under the widget name "Sankey".
            writer.Write(Initializer.Initialize(Selector, "Sankey", Serialize()));
            
            // The base call runs after the Sankey script is written, so any output it adds comes
            // after that script.
            base.WriteInitializationScript(writer);
        }

        ///<summary>
        /// Serializes the widget settings
        ///</summary>
        ///<returns>
        /// An System.Collections.Generic.IDictionary that will be used for JSON serialization.
        ///</returns>
        public override IDictionary<string, object> Serialize() 
        {
            // Copies the registered Events into a new dictionary, so the options added below do
            // not change Events itself.
            var settings = new Dictionary<string, object>(Events);
            
            IDictionary<string, object> dataJson = Data.ToJson();

            // A section is added only when its ToJson output has at least one entry; for example,
            // a Legend with nothing set produces no "legend" key.
            if (dataJson.Any())
            {
                settings["data"] = dataJson;
            }

            // Checking HasValue means an explicit false is still written, and only an unset flag
            // is skipped.
            if (DisableAutoLayout.HasValue)
            {
                settings["disableAutoLayout"] = DisableAutoLayout;
            }

            if (DisableKeyboardNavigation.HasValue)
            {
                settings["disableKeyboardNavigation"] = DisableKeyboardNavigation;
            }

            IDictionary<string, object> labelsJson = Labels.ToJson();

            if (labelsJson.Any())
            {
                settings["labels"] = labelsJson;
            }

            IDictionary<string, object> legendJson = Legend.ToJson();

            if (legendJson.Any())
            {
                settings["legend"] = legendJson;
            }

            IDictionary<string, object> linksJson = Links.ToJson();

            if (linksJson.Any())
            {
                settings["links"] = linksJson;
            }

            IDictionary<string, object> messagesJson = Messages.ToJson();

            if (messagesJson.Any())
            {
                settings["messages"] = messagesJson;
            }

            IDictionary<string, object> nodesJson = Nodes.ToJson();

            if (nodesJson.Any())
            {
                settings["nodes"] = nodesJson;
            }

            IDictionary<string, object> titleJson = Title.ToJson();

            if (titleJson.Any())
            {
                settings["title"] = titleJson;
            }

            IDictionary<string, object> tooltipJson = Tooltip.ToJson();

            if (tooltipJson.Any())
            {
                settings["tooltip"] = tooltipJson;
            }

            // Theme is written only when the string extension HasValue accepts it.
            if (Theme.HasValue())
            {
                settings["theme"] = Theme;
            }

            return settings;
        }

        protected override void WriteHtml(TextWriter writer) 
        {
            // The builder produces the widget's element from this instance's settings, and that
            // markup is written before the base output.
            new SankeyHtmlBuilder(this)
                .Build()
                .WriteTo(writer);

            base.WriteHtml(writer);
        }
    }
}
