/*
 * Produces the server-side output of a checkbox widget. Serialize turns the options that were set
 * into a dictionary of client options. WriteInitializationScript passes that dictionary to the
 * initializer under the name "CheckBox", and WriteHtml writes the nodes built by
 * CheckBoxHtmlBuilder. Both writers emit their own output before calling the base implementation.
 */
using System.Collections.Generic;
using System.IO;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public class CheckBox : WidgetBase, IFormEditor
    {
        public CheckBox(Microsoft.AspNetCore.Mvc.Rendering.ViewContext viewContext, Kendo.Mvc.Infrastructure.IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer, null)
        {
            UrlGenerator = urlGenerator;
        }

        internal IUrlGenerator UrlGenerator { get; private set; }

        public bool? Checked { get; set; }

        public bool? Encoded { get; set; }

        public string Label { get; set; }

        public ComponentSize? Size { get; set; }

        public Rounded? Rounded { get; set; }

        public bool? Enabled { get; set; }

        public override IDictionary<string, object> Serialize()
        {
            // With no model metadata the fallback is an empty string, not null.
            string displayName = ModelMetadata != null ? ModelMetadata.DisplayName : string.Empty;

            // The display name is stored back into Label, so the property keeps it after this
            // call. A Label that was set explicitly, even to an empty string, is left unchanged.
            if (Label == null)
            {
                Label = displayName;
            }

            // The dictionary starts as a copy of Events, so an option key set below replaces any
            // event entry with the same name.
            Dictionary<string, object> json = new Dictionary<string, object>(Events);

            // Nullable options are added only when set; an unset option leaves the key out
            // entirely, while false is still written.
            if (Checked != null)
            {
                json["checked"] = Checked;
            }

            if (Encoded != null)
            {
                json["encoded"] = Encoded;
            }

            if (Label.HasValue())
            {
                json["label"] = Label;
            }

            if (Size.HasValue)
            {
                json["size"] = Size.Value.Serialize();
            }

            if (Rounded.HasValue)
            {
                json["rounded"] = Rounded.Value.Serialize();
            }

            if (Enabled != null)
            {
                json["enabled"] = Enabled;
            }

            return json;
        }

        public override void WriteInitializationScript(TextWriter writer)
        {
            writer.Write(Initializer.Initialize(Selector, "CheckBox", Serialize()));

            base.WriteInitializationScript(writer);
        }

        protected override void WriteHtml(System.IO.TextWriter writer)
        {
            IEnumerable<IHtmlNode> nodes = new CheckBoxHtmlBuilder(this).Build();

            foreach (IHtmlNode node in nodes)
            {
                node.WriteTo(writer);
            }

            base.WriteHtml(writer);
        }
    }
}
