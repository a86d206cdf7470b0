/*
 * Renders a text input and the script that turns it into a DateInput. WriteHtml writes the input
 * with its name, id, formatted value, validation attributes and error class.
 * WriteInitializationScript passes the options from Serialize to the initializer for the widget's
 * Selector, and then runs the base script. Serialize starts from a copy of Events and adds each
 * option only when it has been set.
 */
namespace Kendo.Mvc.UI
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.Infrastructure;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;

    /// <summary>
    /// A date input: a text input edited part by part (day, month, year, time).
    /// </summary>
    public class DateInput : WidgetBase, IFormEditor
    {
        public DateInput(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer)
        {
            UrlGenerator = urlGenerator;
            // Label and Messages are created here and have private setters, so Serialize can call
            // ToJson on them without null checks.
            Label = new DateInputLabelSettings();
            Messages = new DatePickerBaseMessagesDateInputSettings();
        }

        public IUrlGenerator UrlGenerator { get; private set; }

        public DateTime? Value { get; set; }

        public DateTime? Min { get; set; }

        public DateTime? Max { get; set; }

        public string Format { get; set; }

        public string Culture { get; set; }

        public bool? Enable { get; set; }

        public bool? Readonly { get; set; }

        public bool? AutoAdjust { get; set; }

        public bool? AutoSwitchParts { get; set; }

        public string InputMode { get; set; }

        public ComponentSize? Size { get; set; }

        public Rounded? Rounded { get; set; }

        public FillMode? FillMode { get; set; }

        public DateInputLabelSettings Label { get; private set; }

        public DatePickerBaseMessagesDateInputSettings Messages { get; private set; }

        public override IDictionary<string, object> Serialize()
        {
            // The Events dictionary is copied, not changed. An option written below with the same
            // key as an event replaces that entry in the copy.
            var json = new Dictionary<string, object>(Events);

            if (Value.HasValue)
            {
                json["value"] = Value;
            }

            if (Min.HasValue)
            {
                json["min"] = Min;
            }

            if (Max.HasValue)
            {
                json["max"] = Max;
            }

            // HasValue here is a string check, so a null or empty format and culture are both left
            // out.
            if (Format.HasValue())
            {
                json["format"] = Format;
            }

            if (Culture.HasValue())
            {
                json["culture"] = Culture;
            }

            if (Enable.HasValue)
            {
                json["enable"] = Enable;
            }

            if (Readonly.HasValue)
            {
                json["readonly"] = Readonly;
            }

            if (AutoAdjust.HasValue)
            {
                json["autoAdjust"] = AutoAdjust;
            }

            if (AutoSwitchParts.HasValue)
            {
                json["autoSwitchParts"] = AutoSwitchParts;
            }

            if (InputMode.HasValue())
            {
                json["inputMode"] = InputMode;
            }

            // The three style options are written through their own Serialize extensions rather
            // than as raw enum values.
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

            // The label and messages are sent only when their JSON has at least one entry; an
            // untouched settings object adds nothing.
            var label = Label.ToJson();
            if (label.Any())
            {
                json["label"] = label;
            }

            var messages = Messages.ToJson();
            if (messages.Any())
            {
                json["messages"] = messages;
            }

            return json;
        }

        public override void WriteInitializationScript(TextWriter writer)
        {
            // The widget's own initializer is written before whatever the base class adds to the
            // script.
            writer.Write(Initializer.Initialize(Selector, "DateInput", Serialize()));

            base.WriteInitializationScript(writer);
        }

        protected override void WriteHtml(TextWriter writer)
        {
            // The value attribute appears only when Value is set. It is formatted with Format, or
            // "d" when none is given, in the server's current culture rather than the Culture
            // option, so the client reads whatever text the server produced. The error class is
            // added when the field is not valid.
            new HtmlElement("input", TagRenderMode.SelfClosing)
                .Attributes(new { name = Name, id = Id, type = "text" })
                .ToggleAttribute("value", Value.HasValue ? Value.Value.ToString(Format ?? "d", System.Globalization.CultureInfo.CurrentCulture) : null, Value.HasValue)
                .Attributes(this.GetUnobtrusiveValidationAttributes())
                .Attributes(HtmlAttributes)
                .ToggleClass("input-validation-error", !this.IsValid())
                .WriteTo(writer);

            base.WriteHtml(writer);
        }
    }
}
