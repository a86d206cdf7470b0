namespace Kendo.Mvc.UI
{
    using Extensions;
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Kendo.Mvc.Infrastructure;

    using System.IO;
    using System.Xml.Serialization;
    using Kendo.Mvc.Rendering;
    

    /// <summary>
    /// Represents the Kendo UI Checkpoint component for ASP.NET MVC.
    /// </summary>
    public class Checkpoint : WidgetBase
    {
        /// <summary>
        /// Messages starts as an empty settings object, so Serialize can read it without a null
        /// check.
        /// </summary>
        public Checkpoint(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator) : base(viewContext, initializer)
        {
            UrlGenerator = urlGenerator;

            Messages = new CheckpointMessagesSettings();
        }

        internal IUrlGenerator UrlGenerator { get; private set; }

        /// <summary>
        /// The client-side template function used to render the component.
        /// </summary>
        public string TemplateHandler { get; set; }

        /// <summary>
        /// Specifies the messages that will be displayed by the component.
        /// Useful when localizing the widget.
        /// </summary>
        public CheckpointMessagesSettings Messages { get; set; }

        /// <summary>
        /// Specifies the current state of the Checkpoint.
        /// </summary>
        public CheckpointState? State { get; set; }

        /// <summary>
        /// Specifies the display mode of the Checkpoint.
        /// </summary>
        public CheckpointDisplayMode? DisplayMode { get; set; }

        /// <summary>
        /// Writes the script required to initialize the component.
        /// </summary>
        /// <param name="writer">The TextWriter.</param> 
        public override void WriteInitializationScript(System.IO.TextWriter writer)
        {
            writer.Write(Initializer.Initialize(Selector, "Checkpoint", Serialize()));

            base.WriteInitializationScript(writer);
        }

        /// <summary>
        /// Serializes the current instance into a key->value dictionary.
        /// </summary>
        /// <returns>A key value map of all options which will be used to initialize the client-side component.</returns>
        public override IDictionary<string, object> Serialize()
        {
            // Starts from a copy of the event handlers, so later keys such as "template" replace
            // an event of the same name.
            var json = new Dictionary<string, object>(Events);
            if (!string.IsNullOrEmpty(TemplateHandler))
            {
                // The template is sent as a handler reference, meaning the client gets a function
                // name and not a string.
                json["template"] = new ClientHandlerDescriptor { HandlerName = TemplateHandler };
            }

            var messages = Messages.ToJson();

            // Messages are omitted when no label is set, so the client falls back to its own
            // defaults.
            if (messages.Any())
            {
                json["messages"] = messages;
            }
            // State and DisplayMode are sent only when set; null leaves the client default in
            // place.
            if (this.State != null)
            {
                json["state"] = this.State.Serialize();
            }
            if (this.DisplayMode != null)
            {
                json["displayMode"] = this.DisplayMode.Serialize();
            }

            return json;
        }

        /// <summary>
        /// Renders the markup to the specified TextWriter
        /// </summary>
        /// <param name="writer">The TextWriter.</param>
        protected override void WriteHtml(TextWriter writer)
        {
            // Markup is written before the base class output, so the element exists ahead of any
            // script that follows.
            new CheckpointHtmlBuilder(this).Build().WriteTo(writer);

            base.WriteHtml(writer);
        }
    }
}
