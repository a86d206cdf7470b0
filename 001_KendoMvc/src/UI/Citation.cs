using Kendo.Mvc.Infrastructure;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.AspNetCore.Mvc.Rendering;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public class Citation : WidgetBase
    {
        public Citation(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer, null)
        {
            UrlGenerator = urlGenerator;

            // Every settings object and the source list start non-null, so Serialize can call
            // ToJson on them without null checks.
            Messages = new CitationMessagesSettings();
            SourceIconSettings = new CitationSourceIconSettings();
            SourceSVGIconSettings = new CitationSourceSVGIconSettings();
            Sources = new List<CitationSource>();
            SvgIconSettings = new CitationSvgIconSettings();
        }

        internal IUrlGenerator UrlGenerator { get; private set; }

        #region Properties

        /// <summary>
        /// Configures the sources for the Citation.
        /// </summary>
        public List<CitationSource> Sources { get; set; }

        /// <summary>
        /// Configures the label of the Citation.
        /// </summary>
        public string Label { get; set; }

        /// <summary>
        /// Sets the attributes for the number of sources svg icon of the Citation.
        /// </summary>
        public CitationSvgIconSettings SvgIconSettings { get; set; }

        /// <summary>
        /// Sets the svg icon of the number of sources of the Citation.
        /// </summary>
        public string SvgIcon { get; set; }

        /// <summary>
        /// Determines if the additional count should be displayed after the source’s title/icon when multiple sources of the same type are present.
        /// </summary>
        public bool? ShowAdditionalCount { get; set; }

        /// <summary>
        /// Sets the font icon of the Source of the Citation.
        /// </summary>
        public CitationSourceIconSettings SourceIconSettings { get; set; }

        /// <summary>
        /// Sets the font icon class of the Source of the Citation.
        /// </summary>
        public string SourceIcon { get; set; }

        /// <summary>
        /// Sets the svg icon of the Source of the Citation.
        /// </summary>
        public CitationSourceSVGIconSettings SourceSVGIconSettings { get; set; }

        /// <summary>
        /// Sets the svg icon of the Source of the Citation.
        /// </summary>
        public string SourceSVGIcon { get; set; }

        /// <summary>
        /// Sets the width of the popover body in pixels.
        /// </summary>
        public double? PopoverWidth { get; set; }

        /// <summary>
        /// Sets an unbound template to render in the Citation Popover's body.
        /// </summary>
        public string BodyTemplateHandler { get; set; }

        /// <summary>
        /// Defines the text labels of the Citation component.
        /// </summary>
        public CitationMessagesSettings Messages { get; set; }

        /// <summary>
        /// Determines if the Citation’s popover displays on hover or click.
        /// </summary>
        public CitationShowOn? ShowOn { get; set; }
        #endregion

        public override void WriteInitializationScript(TextWriter writer)
        {
            // The Citation initializer is written before the base script, which runs after it.
            writer.Write(Initializer.Initialize(Selector, "Citation", Serialize()));

            base.WriteInitializationScript(writer);
        }

        public override IDictionary<string, object> Serialize()
        {
            // Starts from a copy of the configured events, so handlers are part of the options;
            // any option key written below replaces an event with the same name.
            var json = new Dictionary<string, object>(Events);

            // An empty source list is left out rather than sent as an empty array.
            var sources = Sources.ToJson();
            if (sources.Any())
            {
                json["sources"] = sources;
            }

            if (Label.HasValue())
            {
                json["label"] = Label;
            }

            // A non-empty icon string wins; the settings object is used only when the string is
            // null or empty, and both go under the same key. It is omitted when neither yields
            // anything.
            if (SvgIcon?.HasValue() == true)
            {
                json["svgIcon"] = SvgIcon;
            }
            else
            {
                var svgIconSettings = SvgIconSettings.ToJson();
                if (svgIconSettings.Any())
                {
                    json["svgIcon"] = svgIconSettings;
                }
            }

            if (ShowAdditionalCount.HasValue)
            {
                json["showAdditionalCount"] = ShowAdditionalCount;
            }

            // Same precedence as svgIcon: the class string wins over the settings object.
            if (SourceIcon?.HasValue() == true)
            {
                json["sourceIcon"] = SourceIcon;
            }
            else
            {
                var sourceIconSettings = SourceIconSettings.ToJson();
                if (sourceIconSettings.Any())
                {
                    json["sourceIcon"] = sourceIconSettings;
                }
            }

            // Same precedence again: the string wins over the settings object for sourceSVGIcon.
            if (SourceSVGIcon?.HasValue() == true)
            {
                json["sourceSVGIcon"] = SourceSVGIcon;
            }
            else
            {
                var sourceSVGIconSettings = SourceSVGIconSettings.ToJson();
                if (sourceSVGIconSettings.Any())
                {
                    json["sourceSVGIcon"] = sourceSVGIconSettings;
                }
            }

            if (PopoverWidth.HasValue)
            {
                json["popoverWidth"] = PopoverWidth;
            }

            // Wrapped as a handler descriptor so the client gets a reference to the named
            // function, not a literal string.
            if (!string.IsNullOrEmpty(BodyTemplateHandler))
            {
                json["bodyTemplate"] = new ClientHandlerDescriptor { HandlerName = BodyTemplateHandler };
            }

            var messages = Messages.ToJson();

            if (messages.Any())
            {
                json["messages"] = messages;
            }

            if (ShowOn.HasValue)
            {
                // Sent as the lowercase client value produced by the extension.
                json["showOn"] = ShowOn.Serialize();
            }

            return json;
        }

        /// <summary>
        /// The element markup is written before the base output.
        /// </summary>
        protected override void WriteHtml(TextWriter writer)
        {
            IHtmlNode element = new CitationHtmlBuilder(this).Build();

            element.WriteTo(writer);
            base.WriteHtml(writer);
        }
    }
}
