/*
 * Holds a TextArea's options and turns them into client settings. Serialize starts from a copy of
 * Events and writes each option only when it is set. Enum options are converted to their client
 * names by their Serialize extensions, and the prefix and suffix settings are nested when
 * non-empty. The prefix and suffix settings get this TextArea through their TextArea property when
 * created. WriteHtml renders the element through TextAreaHtmlBuilder, and
 * WriteInitializationScript passes Serialize's result to the initializer.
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
    /// A multi-line text input rendered as a textarea element (TextAreaHtmlBuilder).
    /// </summary>
    public class TextArea : WidgetBase, IFormEditor
    {
        public TextArea(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer)
        {
            UrlGenerator = urlGenerator;
            Label = new TextBoxLabelSettings();
            PrefixOptions = new TextAreaPrefixOptionsSettings { TextArea = this };
            SuffixOptions = new TextAreaSuffixOptionsSettings { TextArea = this };
        }

        internal IUrlGenerator UrlGenerator { get; private set; }

        public bool? Enable { get; set; }

        public string InputMode { get; set; }

        public string LabelValue { get; set; }

        public TextBoxLabelSettings Label { get; private set; }

        public double? MaxLength { get; set; }

        public string Placeholder { get; set; }

        public bool? Readonly { get; set; }

        public double? Rows { get; set; }

        public double? MaxRows { get; set; }

        public string Value { get; set; }

        /// <summary>
        /// The selector prefix of a template id in the prefix and suffix options.
        /// </summary>
        public string IdPrefix { get; } = "#";

        public string IdSuffix { get; } = "#";

        public ComponentSize? Size { get; set; }

        public Rounded? Rounded { get; set; }

        public FillMode? FillMode { get; set; }

        public TextAreaOverflow? Overflow { get; set; }

        public TextAreaResize? Resize { get; set; }

        public TextAreaLayoutFlow? LayoutFlow { get; set; }

        public TextAreaPrefixOptionsSettings PrefixOptions { get; private set; }

        public TextAreaSuffixOptionsSettings SuffixOptions { get; private set; }

        public override IDictionary<string, object> Serialize()
        {
            // A new dictionary copied from Events, so writing settings leaves Events unchanged.
            var json = new Dictionary<string, object>(Events);

            if (Enable.HasValue)
            {
                json["enable"] = Enable;
            }

            if (InputMode.HasValue())
            {
                json["inputMode"] = InputMode;
            }

            // The label settings object takes precedence over LabelValue. If any label option is
            // set, that object is written and LabelValue is ignored. LabelValue "Notes" on its own
            // gives "label": "Notes".
            var label = Label.ToJson();
            if (label.Any())
            {
                json["label"] = label;
            }
            else if (LabelValue.HasValue())
            {
                json["label"] = LabelValue;
            }

            if (MaxLength.HasValue)
            {
                // MaxLength, Rows and MaxRows are written as given; no range or whole-number check
                // is made here.
                json["maxLength"] = MaxLength;
            }

            if (Placeholder.HasValue())
            {
                json["placeholder"] = Placeholder;
            }

            if (Readonly.HasValue)
            {
                json["readonly"] = Readonly;
            }

            if (Rows.HasValue)
            {
                json["rows"] = Rows;
            }

            if (MaxRows.HasValue)
            {
                json["maxRows"] = MaxRows;
            }

            // The Value check uses the string HasValue extension, so a value it reports as missing
            // leaves out the "value" key.
            if (Value.HasValue())
            {
                json["value"] = Value;
            }

            if (Size.HasValue)
            {
                // Each nullable enum is unwrapped before its Serialize extension is called, so
                // only a set value is converted.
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

            if (Overflow.HasValue)
            {
                json["overflow"] = Overflow.Value.Serialize();
            }

            if (Resize.HasValue)
            {
                json["resize"] = Resize.Value.Serialize();
            }

            if (LayoutFlow.HasValue)
            {
                json["layoutFlow"] = LayoutFlow.Value.Serialize();
            }

            // The prefix and suffix options are serialized through their own Serialize, and each
            // is nested only when its result is non-empty.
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
            writer.Write(Initializer.Initialize(Selector, "TextArea", Serialize()));

            base.WriteInitializationScript(writer);
        }

        protected override void WriteHtml(TextWriter writer)
        {
            new TextAreaHtmlBuilder(this).Build().WriteTo(writer);

            base.WriteHtml(writer);
        }
    }
}
