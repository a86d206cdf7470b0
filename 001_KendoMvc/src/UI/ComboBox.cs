/*
 * Renders a combo box through DropDownListHtmlBuilderBase and configures it with a client
 * initializer. Serialize begins with the options built by SeriailzeBaseOptions, then adds each set
 * option under its client key. It converts size, rounded and fill mode with their Serialize
 * extensions, and nests messages, prefix and suffix options only when they produce entries. The
 * prefix and suffix settings hold a reference back to this combo box, which they read when
 * building template lookups.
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
    /// A combo box: a text input with a list of items; the typed text filters or suggests an item.
    /// </summary>
    public class ComboBox : DropDownListBase, IFormEditor
    {
        public ComboBox(ViewContext viewContext, IJavaScriptInitializer initializer, ViewDataDictionary viewData, IUrlGenerator urlGenerator)
            : base(viewContext, initializer, viewData, urlGenerator)
        {
            Messages = new MessagesSettings();
            // Setting ComboBox = this lets the prefix and suffix settings use this widget's
            // IdPrefix when turning a TemplateId into a jQuery lookup; without it they fall back
            // to the # prefix.
            PrefixOptions = new ComboBoxPrefixOptionsSettings { ComboBox = this };
            SuffixOptions = new ComboBoxSuffixOptionsSettings { ComboBox = this };
        }

        public bool? AutoBind { get; set; }

        public string CascadeFrom { get; set; }

        public string CascadeFromField { get; set; }

        public string CascadeFromParentField { get; set; }

        public string DataValueField { get; set; }

        public string Filter { get; set; }

        public int? MinLength { get; set; }

        public int? SelectedIndex { get; set; }

        public string Text { get; set; }

        public bool? ClearButton { get; set; }

        public bool? HighlightFirst { get; set; }

        public string Placeholder { get; set; }

        public bool? Suggest { get; set; }

        public bool? SyncValueAndText { get; set; }

        public bool? EnforceMinLength { get; set; }

        public string InputMode { get; set; }

        public ComponentSize? Size { get; set; }

        public Rounded? Rounded { get; set; }

        public FillMode? FillMode { get; set; }

        public MessagesSettings Messages { get; private set; }

        public ComboBoxPrefixOptionsSettings PrefixOptions { get; private set; }

        public ComboBoxSuffixOptionsSettings SuffixOptions { get; private set; }

        public override IDictionary<string, object> Serialize()
        {
            // Base options come first, so any key written below with the same name overwrites the
            // base value.
            var json = SeriailzeBaseOptions();

            if (AutoBind.HasValue)
            {
                json["autoBind"] = AutoBind;
            }

            if (CascadeFrom.HasValue())
            {
                json["cascadeFrom"] = CascadeFrom;
            }

            if (CascadeFromField.HasValue())
            {
                json["cascadeFromField"] = CascadeFromField;
            }

            if (CascadeFromParentField.HasValue())
            {
                json["cascadeFromParentField"] = CascadeFromParentField;
            }

            if (DataValueField.HasValue())
            {
                json["dataValueField"] = DataValueField;
            }

            if (Filter.HasValue())
            {
                json["filter"] = Filter;
            }

            if (MinLength.HasValue)
            {
                // MinLength is passed as is; nothing here checks its range, so zero or negative
                // values reach the client unchanged.
                json["minLength"] = MinLength;
            }

            if (SelectedIndex.HasValue)
            {
                // SelectedIndex goes out under the client key index.
                json["index"] = SelectedIndex;
            }

            if (Text.HasValue())
            {
                // Text is written only when HasValue holds for it, while ClearButton and the other
                // booleans are written whenever they are set, including false.
                json["text"] = Text;
            }

            if (ClearButton.HasValue)
            {
                json["clearButton"] = ClearButton;
            }

            if (HighlightFirst.HasValue)
            {
                json["highlightFirst"] = HighlightFirst;
            }

            if (Placeholder.HasValue())
            {
                json["placeholder"] = Placeholder;
            }

            if (Suggest.HasValue)
            {
                json["suggest"] = Suggest;
            }

            if (SyncValueAndText.HasValue)
            {
                json["syncValueAndText"] = SyncValueAndText;
            }

            if (EnforceMinLength.HasValue)
            {
                json["enforceMinLength"] = EnforceMinLength;
            }

            if (InputMode.HasValue())
            {
                json["inputMode"] = InputMode;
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

            // Messages is created in the constructor and never replaced, so ToJson is called
            // directly; an empty result leaves messages out.
            var messages = Messages.ToJson();
            if (messages.Any())
            {
                json["messages"] = messages;
            }

            // Prefix and suffix options use their own Serialize, which builds a fresh dictionary
            // on each call; empty ones are omitted.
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
            // The initializer script comes before any output of the base class.
            writer.Write(Initializer.Initialize(Selector, "ComboBox", Serialize()));

            base.WriteInitializationScript(writer);
        }

        protected override void WriteHtml(TextWriter writer)
        {
            // The shared drop-down list builder produces the element, and the base output follows
            // it.
            new Kendo.Mvc.UI.Html.DropDownListHtmlBuilderBase(this).Build().WriteTo(writer);

            base.WriteHtml(writer);
        }
    }
}
