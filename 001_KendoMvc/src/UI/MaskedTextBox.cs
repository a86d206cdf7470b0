/*
 * Renders a masked text input through MaskedTextBoxHtmlBuilder and writes a client initializer
 * from Serialize. Serialize builds the options from a copy of the event handlers rather than the
 * base dictionary, and adds each scalar option only when it is set. It writes the size, rounded
 * and fill-mode enums through their Serialize extensions. It adds the label, prefix and suffix
 * settings only when they produce entries. The prefix and suffix settings are given this text box
 * as their owner when they are constructed.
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
    /// A text input that accepts only values matching its mask.
    /// </summary>
    public class MaskedTextBox : WidgetBase, IFormEditor
    {
        public MaskedTextBox(ViewContext viewContext, IJavaScriptInitializer initializer, ViewDataDictionary viewData)
            : base(viewContext, initializer, viewData)
        {
            Label = new LabelSettings();
            // Each affix settings object keeps a reference back to this text box, and the private
            // setters keep these objects from being replaced.
            PrefixOptions = new MaskedTextBoxPrefixOptionsSettings { MaskedTextBox = this };
            SuffixOptions = new MaskedTextBoxSuffixOptionsSettings { MaskedTextBox = this };
        }

        public string IdPrefix { get; } = "#";

        public string Value { get; set; }

        public string Mask { get; set; }

        public string PromptChar { get; set; }

        public string Culture { get; set; }

        public bool? ClearPromptChar { get; set; }

        public bool? UnmaskOnPost { get; set; }

        /// <summary>
        /// Defaults to true, so only a widget disabled explicitly writes enable: false.
        /// </summary>
        public bool Enabled { get; set; } = true;

        public bool? Readonly { get; set; }

        public string InputMode { get; set; }

        public IDictionary<char, string> Rules { get; set; }

        public ComponentSize? Size { get; set; }

        public Rounded? Rounded { get; set; }

        public FillMode? FillMode { get; set; }

        public LabelSettings Label { get; private set; }

        public MaskedTextBoxPrefixOptionsSettings PrefixOptions { get; private set; }

        public MaskedTextBoxSuffixOptionsSettings SuffixOptions { get; private set; }

        public override IDictionary<string, object> Serialize()
        {
            // This is a copy of Events, so adding options leaves the handlers dictionary
            // untouched.
            var json = new Dictionary<string, object>(Events);

            if (Value.HasValue())
            {
                json["value"] = Value;
            }

            if (Mask.HasValue())
            {
                json["mask"] = Mask;
            }

            if (PromptChar.HasValue())
            {
                json["promptChar"] = PromptChar;
            }

            if (Culture.HasValue())
            {
                json["culture"] = Culture;
            }

            if (ClearPromptChar.HasValue)
            {
                // Nullable booleans like this one write an explicit false; only null leaves the
                // key out.
                json["clearPromptChar"] = ClearPromptChar;
            }

            if (UnmaskOnPost.HasValue)
            {
                json["unmaskOnPost"] = UnmaskOnPost;
            }

            if (!Enabled)
            {
                // This is the opposite rule from the nullable flags: true is never written under
                // enable.
                json["enable"] = false;
            }

            if (Readonly.HasValue)
            {
                json["readonly"] = Readonly;
            }

            if (InputMode.HasValue())
            {
                json["inputMode"] = InputMode;
            }

            if (Rules != null)
            {
                // The dictionary itself is written whenever it is not null, even when it is empty.
                json["rules"] = Rules;
            }

            if (Size.HasValue)
            {
                // Only members that are set go out, as the text their Serialize extension returns.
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

            var label = Label.ToJson();
            if (label.Any())
            {
                json["label"] = label;
            }

            // PrefixOptions.Serialize returns a dictionary. With no entries the prefixOptions key
            // is left out, and the same holds for suffixOptions below.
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
            // The initializer uses the dictionary from Serialize, so every rule above decides what
            // the client receives.
            writer.Write(Initializer.Initialize(Selector, "MaskedTextBox", Serialize()));

            base.WriteInitializationScript(writer);
        }

        protected override void WriteHtml(TextWriter writer)
        {
            new Kendo.Mvc.UI.Html.MaskedTextBoxHtmlBuilder(this).Build().WriteTo(writer);

            base.WriteHtml(writer);
        }
    }
}
