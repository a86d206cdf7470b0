/*
 * Renders a numeric input and writes a script that turns it into a client numeric text box with
 * the options that were set. The constructor creates the label, prefix and suffix settings
 * objects, so Serialize can call them without null checks. Serialize copies the event handlers,
 * adds each scalar option only when it has a value, and adds each nested settings object only when
 * it produced at least one entry. The HTML comes from NumericTextBoxHtmlBuilder and the script
 * from the initializer under the name "NumericTextBox".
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
    /// A numeric input: a text input holding the formatted value, turned into a numeric text box on the client.
    /// </summary>
    public class NumericTextBox<T> : WidgetBase, IInputComponent<T>, IFormEditor where T : struct
    {
        /// <summary>
        /// The three settings objects are created here and their setters are private, so they are
        /// never null and callers fill them in rather than replace them.
        /// </summary>
        public NumericTextBox(ViewContext viewContext, IJavaScriptInitializer initializer, ViewDataDictionary viewData)
            : base(viewContext, initializer, viewData)
        {
            Label = new NumericTextBoxLabelSettings<T>();
            PrefixOptions = new NumericTextBoxPrefixOptionsSettings<T>();
            SuffixOptions = new NumericTextBoxSuffixOptionsSettings<T>();
        }

        /// <summary>
        /// T is limited to value types, so T? is a real nullable and a null Value means no "value"
        /// key is written.
        /// </summary>
        public T? Value { get; set; }

        /// <summary>
        /// The selector prefix of a template id in the prefix and suffix options.
        /// </summary>
        public string IdPrefix { get; } = "#";

        /// <summary>
        /// The suffix options join this with TemplateId inside jQuery('...').html(): with
        /// TemplateId "tpl" the handler becomes jQuery('#tpl').html().
        /// </summary>
        public string IdSuffix { get; } = "#";

        public T? Min { get; set; }

        public T? Max { get; set; }

        public T? Step { get; set; }

        public string Format { get; set; }

        public int? Decimals { get; set; }

        public string Culture { get; set; }

        public string Placeholder { get; set; }

        public bool? Spinners { get; set; }

        public bool? Round { get; set; }

        public bool? RestrictDecimals { get; set; }

        public bool? Enable { get; set; }

        public bool? Readonly { get; set; }

        public string UpArrowText { get; set; }

        public string DownArrowText { get; set; }

        /// <summary>
        /// Written unchanged as "factor" when set; nothing here checks its range.
        /// </summary>
        public double? Factor { get; set; }

        public bool? SelectOnFocus { get; set; }

        public string InputMode { get; set; }

        public ComponentSize? Size { get; set; }

        public Rounded? Rounded { get; set; }

        public FillMode? FillMode { get; set; }

        public NumericTextBoxLabelSettings<T> Label { get; private set; }

        public NumericTextBoxPrefixOptionsSettings<T> PrefixOptions { get; private set; }

        public NumericTextBoxSuffixOptionsSettings<T> SuffixOptions { get; private set; }

        public override IDictionary<string, object> Serialize()
        {
            // A new dictionary copies the Events entries, so the options added below don't change
            // Events; unlike Notification, base.Serialize is not called.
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

            if (Step.HasValue)
            {
                json["step"] = Step;
            }

            if (Format.HasValue())
            {
                json["format"] = Format;
            }

            if (Decimals.HasValue)
            {
                json["decimals"] = Decimals;
            }

            if (Culture.HasValue())
            {
                json["culture"] = Culture;
            }

            if (Placeholder.HasValue())
            {
                json["placeholder"] = Placeholder;
            }

            if (Spinners.HasValue)
            {
                json["spinners"] = Spinners;
            }

            if (Round.HasValue)
            {
                json["round"] = Round;
            }

            if (RestrictDecimals.HasValue)
            {
                json["restrictDecimals"] = RestrictDecimals;
            }

            if (Enable.HasValue)
            {
                json["enable"] = Enable;
            }

            if (Readonly.HasValue)
            {
                json["readonly"] = Readonly;
            }

            if (UpArrowText.HasValue())
            {
                json["upArrowText"] = UpArrowText;
            }

            if (DownArrowText.HasValue())
            {
                json["downArrowText"] = DownArrowText;
            }

            if (Factor.HasValue)
            {
                json["factor"] = Factor;
            }

            if (SelectOnFocus.HasValue)
            {
                json["selectOnFocus"] = SelectOnFocus;
            }

            if (InputMode.HasValue())
            {
                json["inputMode"] = InputMode;
            }

            // Size, Rounded and FillMode are enums, converted to their client strings through
            // their Serialize extensions.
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

            // An empty label dictionary means nothing in it was set, and the "label" key is then
            // left out; the prefix and suffix options below follow the same rule.
            var label = Label.Serialize();
            if (label.Any())
            {
                json["label"] = label;
            }

            var prefixOptions = PrefixOptions.Serialize();
            if (prefixOptions.Any())
            {
                json["prefixOptions"] = prefixOptions;
            }

            var suffixOptions = SuffixOptions.Serialize();
            if (suffixOptions.Any())
            {
                json["suffixOptions"] = suffixOptions;
            }

            return json;
        }

        public override void WriteInitializationScript(TextWriter writer)
        {
            // Serialize runs once per script write, so the nested settings are read at that time.
            writer.Write(Initializer.Initialize(Selector, "NumericTextBox", Serialize()));

            base.WriteInitializationScript(writer);
        }

        protected override void WriteHtml(TextWriter writer)
        {
            // The builder gets the whole component and decides the markup from its properties.
            new Kendo.Mvc.UI.Html.NumericTextBoxHtmlBuilder<T>(this).Build().WriteTo(writer);

            base.WriteHtml(writer);
        }
    }
}
