/*
 * Renders a text input bound to the widget's name and id, and emits a script that starts the
 * client TextBox with the options that were set. The constructor wires the label, prefix and
 * suffix settings back to this instance. Serialize merges them, keeping only non-empty parts, into
 * a copy of the event handlers. WriteInitializationScript passes that dictionary to the
 * initializer, and WriteHtml writes the input with its resolved value and validation state.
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
    /// A text input: renders an input element with the value bound to its Name and initializes
    /// the client text box with the options that were set.
    /// </summary>
    public class TextBox<T> : WidgetBase, IFormEditor
    {
        public TextBox(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer)
        {
            UrlGenerator = urlGenerator;
            // Each sub-settings object holds a back-reference to this text box, which the suffix
            // settings read for IdPrefix when building a template selector.
            Label = new TextBoxLabelSettings<T> { TextBox = this };
            PrefixOptions = new TextBoxPrefixOptionsSettings<T> { TextBox = this };
            SuffixOptions = new TextBoxSuffixOptionsSettings<T> { TextBox = this };
        }

        internal IUrlGenerator UrlGenerator { get; private set; }

        /// <summary>
        /// Prefix joined to a template id to form a jQuery id selector; "#" and "tpl" give "#tpl".
        /// </summary>
        public string IdPrefix { get; } = "#";

        public bool? ClearButton { get; set; }

        public bool? Enable { get; set; }

        public string InputMode { get; set; }

        /// <summary>
        /// A plain label text; the label settings win when both are set.
        /// </summary>
        public string LabelValue { get; set; }

        public TextBoxLabelSettings<T> Label { get; private set; }

        public string Placeholder { get; set; }

        public bool? Readonly { get; set; }

        public string Value { get; set; }

        public ComponentSize? Size { get; set; }

        public Rounded? Rounded { get; set; }

        public FillMode? FillMode { get; set; }

        public TextBoxPrefixOptionsSettings<T> PrefixOptions { get; private set; }

        public TextBoxSuffixOptionsSettings<T> SuffixOptions { get; private set; }

        public override IDictionary<string, object> Serialize()
        {
            // Starts from a copy of the event handlers so the options added below do not change
            // Events itself.
            var json = new Dictionary<string, object>(Events);

            if (ClearButton.HasValue)
            {
                json["clearButton"] = ClearButton;
            }

            if (Enable.HasValue)
            {
                json["enable"] = Enable;
            }

            if (InputMode.HasValue())
            {
                json["inputMode"] = InputMode;
            }

            // Label settings that serialize to anything take the "label" key; only when they are
            // empty does the plain LabelValue string go there.
            var label = Label.Serialize();
            if (label.Any())
            {
                json["label"] = label;
            }
            else if (LabelValue.HasValue())
            {
                json["label"] = LabelValue;
            }

            if (Placeholder.HasValue())
            {
                json["placeholder"] = Placeholder;
            }

            if (Readonly.HasValue)
            {
                json["readonly"] = Readonly;
            }

            // The resolved value, not the raw Value property, is sent; an empty result leaves the
            // key out.
            var value = this.GetValue<string>(Value);
            if (value.HasValue())
            {
                json["value"] = value;
            }

            if (Size.HasValue)
            {
                json["size"] = Size.Value.Serialize();
            }

            if (Rounded.HasValue)
            {
                json["rounded"] = Rounded.Value.Serialize();
            }

            if (FillMode.HasValue)
            {
                json["fillMode"] = FillMode.Value.Serialize();
            }

            // Prefix and suffix options are added only when they hold at least one setting.
            var prefix = PrefixOptions.Serialize();
            if (prefix.Any())
            {
                json["prefixOptions"] = prefix;
            }

            var suffix = SuffixOptions.Serialize();
            if (suffix.Any())
            {
                json["suffixOptions"] = suffix;
            }

            return json;
        }

        public override void WriteInitializationScript(TextWriter writer)
        {
            writer.Write(Initializer.Initialize(Selector, "TextBox", Serialize()));

            base.WriteInitializationScript(writer);
        }

        protected override void WriteHtml(TextWriter writer)
        {
            // Writes a self-closing text input carrying name, id, the resolved value, unobtrusive
            // validation attributes and the caller's HTML attributes, and adds the
            // input-validation-error class when the field is not valid.
            new HtmlElement("input", TagRenderMode.SelfClosing)
                .Attributes(new { name = Name, id = Id, type = "text" })
                .Attribute("value", this.GetValue<string>(Value))
                .Attributes(this.GetUnobtrusiveValidationAttributes())
                .Attributes(HtmlAttributes)
                .ToggleClass("input-validation-error", !this.IsValid())
                .WriteTo(writer);

            base.WriteHtml(writer);
        }
    }
}
