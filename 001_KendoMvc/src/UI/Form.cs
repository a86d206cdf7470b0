/*
 * Holds the options of a client form bound to a model of type T and turns them into the options
 * object of its initialization script. Serialize starts from the registered event handlers and
 * then adds each option only when it is set or non-empty. Options that are not set are left out of
 * the result. WriteHtml builds the markup through FormHtmlBuilder, and WriteInitializationScript
 * writes the script that passes those options to the initializer.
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
    /// A form over a model of type T: its items (fields with editors, and groups), layout, messages
    /// and validation summary. The data is the set FormData, else the view's model when it is a T.
    /// </summary>
    public class Form<T> : WidgetBase where T : class
    {
        public Form(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer)
        {
            UrlGenerator = urlGenerator;
            Items = new List<FormItem>();
            Grid = new FormGridSettings();
            Messages = new FormMessagesSettings();
            ValidationSummary = new FormValidationSummarySettings();
        }

        public IUrlGenerator UrlGenerator { get; private set; }

        public T FormData { get; set; }

        public List<FormItem> Items { get; private set; }

        public string Layout { get; set; }

        public FormGridSettings Grid { get; private set; }

        public string Orientation { get; set; }

        public FormMessagesSettings Messages { get; private set; }

        public FormValidationSummarySettings ValidationSummary { get; private set; }

        public string ButtonsTemplate { get; set; }

        public bool? Focused { get; set; }

        public ComponentSize? Size { get; set; }

        public override IDictionary<string, object> Serialize()
        {
            // Copying Events leaves the widget's own handler dictionary unchanged. An option key
            // with the same name as a handler would overwrite it.
            var json = new Dictionary<string, object>(Events);

            // FormData wins. Otherwise the view's model is used only if it is a T, because the as
            // cast gives null for any other type, and then formData is left out.
            var data = FormData ?? ViewData?.Model as T;
            if (data != null)
            {
                json["formData"] = data;
            }

            if (Items.Any())
            {
                // Select is deferred, so each item's ToJson runs when the result is enumerated
                // rather than here.
                json["items"] = Items.Select(item => item.ToJson());
            }

            if (Layout.HasValue())
            {
                json["layout"] = Layout;
            }

            // An empty grid object is dropped, so no grid key is written when no column or gutter
            // option is set.
            var grid = Grid.ToJson();
            if (grid.Any())
            {
                json["grid"] = grid;
            }

            if (Orientation.HasValue())
            {
                json["orientation"] = Orientation;
            }

            var messages = Messages.ToJson();
            if (messages.Any())
            {
                json["messages"] = messages;
            }

            // This gives an object rather than a dictionary: false when disabled, true when only
            // enabled, a dictionary of settings, or null. Only null leaves the key out.
            var validationSummary = ValidationSummary.Serialize();
            if (validationSummary != null)
            {
                json["validationSummary"] = validationSummary;
            }

            if (ButtonsTemplate.HasValue())
            {
                json["buttonsTemplate"] = ButtonsTemplate;
            }

            if (Focused.HasValue)
            {
                json["focused"] = Focused;
            }

            if (Size.HasValue)
            {
                // Size is written as whatever its Serialize returns, not as the raw enum value.
                json["size"] = Size.Value.Serialize();
            }

            return json;
        }

        public override void WriteInitializationScript(TextWriter writer)
        {
            // Serialize runs anew on each call, so options changed before the script is written
            // are included.
            writer.Write(Initializer.Initialize(Selector, "Form", Serialize()));

            base.WriteInitializationScript(writer);
        }

        protected override void WriteHtml(TextWriter writer)
        {
            new FormHtmlBuilder<T>(this).Build().WriteTo(writer);

            base.WriteHtml(writer);
        }
    }
}
