using System.IO;
using System.Linq;
using System.Collections.Generic;
using Microsoft.AspNetCore.Mvc.Rendering;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the TagHelper for Kendo UI Reasoning widget.
    /// </summary>
    public class Reasoning : WidgetBase
    {
        internal IUrlGenerator UrlGenerator { get; private set; }

        /// <summary>
        /// The primary visible label of the Reasoning widget which displays the current thinking status or process description.
        /// </summary>
        public string Label
        {
            get;
            set;
        }

        /// <summary>
        /// The secondary visible label of the Reasoning widget which provides additional context, such as a step explanation or other supporting information.
        /// </summary>
        public string SecondaryLabel
        {
            get;
            set;
        }

        /// <summary>
        /// Sets icon names and variants as configured in the PRODUCT modern icons theme builder.
        /// </summary>
        public ReasoningSvgIconSettings SvgIconSettings
        {
            get;
            set;
        }

        /// <summary>
        /// Defines the icon to display in the Kendo UI Reasoning from the modern SVG icon set.
        /// </summary>
        public string SvgIcon
        {
            get;
            set;
        }

        /// <summary>
        /// Shows whether the step in Reasoning is completed.
        /// </summary>
        public bool? Completed
        {
            get;
            set;
        }

        /// <summary>
        /// Shows whether the step in Reasoning is expanded or collapsed.
        /// </summary>
        public bool? Expanded
        {
            get;
            set;
        }

        /// <summary>
        /// Shows whether the step in Reasoning is expandable.
        /// </summary>
        public bool? Expandable
        {
            get;
            set;
        }

        /// <summary>
        /// Defines the optional content of the widget as a string.
        /// </summary>
        public string Content
        {
            get;
            set;
        }

        /// <summary>
        /// Handles the template of a Reasoning item that shows its content if configured to contain HTML.
        /// </summary>
        public string ContentTemplateHandler
        {
            get;
            set;
        }

        /// <summary>
        /// Defines the formatted period of a time string.
        /// </summary>
        public string Time
        {
            get;
            set;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Reasoning"/> class.
        /// </summary>
        /// <param name="viewContext">The <see cref="ViewContext"/> instance containing information about the current request context and the associated view data dictionary.</param>
        /// <param name="initializer">The <see cref="IJavaScriptInitializer"/> instance which contains the methodology for client-side initialization.</param>
        /// <param name="urlGenerator">The <see cref="IUrlGenerator"/> instance responsible for generating the urls.</param>
        public Reasoning(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer)
        {
            UrlGenerator = urlGenerator;
            // Settings always start non-null, so Serialize can call ToJson on them without a null
            // check.
            SvgIconSettings = new ReasoningSvgIconSettings();
        }

        /// <summary>
        /// Writes the initialization script.
        /// </summary>
        /// <param name="writer">The <see cref="TextWriter"/> instance used to serialize the initialization code.</param>
        public override void WriteInitializationScript(TextWriter writer)
        {
            // The widget start-up script is written before the base class adds its own script
            // output.
            writer.Write(Initializer.Initialize(Selector, "Reasoning", Serialize()));

            base.WriteInitializationScript(writer);
        }

        /// <summary>
        /// Serializes the current object into an <see cref="IDictionary{TKey, TValue}"/>.
        /// </summary>
        /// <returns>A <see cref="JsonObject"/> that holds the configuration options for the current <see cref="Reasoning"/> instance.</returns>
        public override IDictionary<string, object> Serialize()
        {
            // Options start as a copy of the registered events, so handlers and settings go out in
            // one object. A setting written below replaces an event that has the same key.
            var json = new Dictionary<string, object>(Events);

            // Each option is emitted only when set, so the client widget keeps its own default for
            // anything left unset.
            if (Label.HasValue())
            {
                json["label"] = Label;
            }

            if (SecondaryLabel.HasValue())
            {
                json["secondaryLabel"] = SecondaryLabel;
            }

            // A plain icon name takes precedence over SvgIconSettings. The settings object is sent
            // only when it produced at least one key, so empty settings never send an empty
            // svgIcon.
            if (SvgIcon?.HasValue() == true)
            {
                json["svgIcon"] = SvgIcon;
            }
            else
            {
                var svgIconOptions = SvgIconSettings.ToJson();
                if (svgIconOptions.Any())
                {
                    json["svgIcon"] = svgIconOptions;
                }
            }

            // Nullable flags are sent only when explicitly assigned: false is written, null is
            // omitted.
            if (Completed.HasValue)
            {
                json["completed"] = Completed;
            }

            if (Expanded.HasValue)
            {
                json["expanded"] = Expanded;
            }

            if (Expandable.HasValue)
            {
                json["expandable"] = Expandable;
            }

            if (Content.HasValue())
            {
                json["content"] = Content;
            }

            if (ContentTemplateHandler.HasValue())
            {
                // Sent as a client handler reference, not as a string, under the key
                // contentTemplate rather than the property name.
                json["contentTemplate"] = new ClientHandlerDescriptor { HandlerName = ContentTemplateHandler };
            }

            if (Time.HasValue())
            {
                json["time"] = Time;
            }

            return json;
        }

        protected override void WriteHtml(TextWriter writer)
        {
            // Markup from ReasoningHtmlBuilder is written before any output from the base class.
            new ReasoningHtmlBuilder(this).Build().WriteTo(writer);
            base.WriteHtml(writer);
        }
    }
}
