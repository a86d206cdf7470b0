/*
 * Renders a list box as a select element with the widget's id and attributes, and writes a client
 * initializer built from Serialize. Serialize starts from the base class's dictionary. It adds the
 * scalar options, the template, and the draggable, messages and toolbar settings when they carry
 * anything. As its last step it hands the same dictionary to ListBoxSettingsSerializer. The
 * settings objects are created in the constructor, so Serialize reads them without null checks.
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
    /// A list whose items can be selected, reordered, and moved to and from other list boxes.
    /// </summary>
    public class ListBox : WidgetBase
    {
        public ListBox(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer)
        {
            UrlGenerator = urlGenerator;
            // Every settings object is created here and has a private setter, so Serialize reads
            // Draggable, Messages, Toolbar and DataSource without null checks.
            Draggable = new ListBoxDraggableSettings();
            Messages = new ListBoxMessagesSettings();
            Toolbar = new ListBoxToolbarSettings();
            DataSource = new DataSource();
        }

        public IUrlGenerator UrlGenerator { get; private set; }

        public string DataTextField { get; set; }

        public string DataValueField { get; set; }

        public string ConnectWith { get; set; }

        public string[] DropSources { get; set; }

        public bool? Navigatable { get; set; }

        public bool? Reorderable { get; set; }

        public string Template { get; set; }

        public string TemplateId { get; set; }

        public string DataSourceId { get; set; }

        public bool? AutoBind { get; set; }

        public ListBoxSelectable? Selectable { get; set; }

        public ListBoxDraggableSettings Draggable { get; private set; }

        public ListBoxMessagesSettings Messages { get; private set; }

        public ListBoxToolbarSettings Toolbar { get; private set; }

        public DataSource DataSource { get; private set; }

        public override void WriteInitializationScript(TextWriter writer)
        {
            writer.Write(Initializer.Initialize(Selector, "ListBox", Serialize()));

            // The widget's own initializer is written before the base class's script.
            base.WriteInitializationScript(writer);
        }

        /// <summary>
        /// Event handlers first, then each option that is set; unset options leave their key out.
        /// </summary>
        public override IDictionary<string, object> Serialize()
        {
            var json = base.Serialize();

            if (DataTextField.HasValue())
            {
                json["dataTextField"] = DataTextField;
            }

            if (DataValueField.HasValue())
            {
                json["dataValueField"] = DataValueField;
            }

            if (ConnectWith.HasValue())
            {
                json["connectWith"] = ConnectWith;
            }

            if (DropSources != null)
            {
                // Only null is skipped; an empty array is still written as an empty list.
                json["dropSources"] = DropSources;
            }

            if (Navigatable.HasValue)
            {
                json["navigatable"] = Navigatable;
            }

            if (Reorderable.HasValue)
            {
                json["reorderable"] = Reorderable;
            }

            if (Template.HasValue())
            {
                json["template"] = Template;
            }

            // A template id wins over the template string: the client compiles the script
            // element's content.
            if (TemplateId.HasValue())
            {
                // For TemplateId "item" the handler text is
                // kendo.template(jQuery('#item').html()).
                json["template"] = new ClientHandlerDescriptor { HandlerName = string.Format("kendo.template(jQuery('#{0}').html())", TemplateId) };
            }

            // Settings that serialize to an empty dictionary are left out, so Draggable and
            // Messages with nothing set add no key.
            var draggable = Draggable.ToJson();
            if (draggable.Any())
            {
                json["draggable"] = draggable;
            }

            var messages = Messages.ToJson();
            if (messages.Any())
            {
                json["messages"] = messages;
            }

            // The toolbar always holds a tools list; it is written once a position or a tool is set.
            if (Toolbar.Position.HasValue || Toolbar.Tools.Any())
            {
                json["toolbar"] = Toolbar.ToJson();
            }

            // This runs last on the same dictionary, after every key above is written, so any key
            // it writes under the same name replaces the value set here.
            new ListBoxSettingsSerializer(this).Serialize(json);

            return json;
        }

        protected override void WriteHtml(TextWriter writer)
        {
            // The select is written with no option children.
            var html = new HtmlElement("select")
                .Attribute("id", Id)
                .Attributes(HtmlAttributes);

            html.WriteTo(writer);

            base.WriteHtml(writer);
        }
    }
}
