/*
 * Models a multi-select on the server and turns it into client widget options and markup. The
 * builder fills the nullable options and the nested settings objects. Serialize starts from the
 * list's shared options and adds only the options that were set, under their client names.
 * WriteHtml writes the markup through MultiSelectHtmlBuilder, and WriteInitializationScript passes
 * the serialized options with the widget name "MultiSelect" to the initializer. Both hand over to
 * the base class afterwards.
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
    /// A multi-select: an input showing the selected items as tags, with a list to add more from.
    /// </summary>
    public class MultiSelect : ListBase, IFormEditor
    {
        /// <summary>
        /// The name argument is optional here: a null or empty string keeps whatever Name the base
        /// class or a later builder call supplies.
        /// </summary>
        public MultiSelect(ViewContext viewContext, IJavaScriptInitializer initializer, ViewDataDictionary viewData, IUrlGenerator urlGenerator, string name)
            : base(viewContext, initializer, viewData, urlGenerator)
        {
            // A form item hands its field name in; an empty name leaves Name to the builder.
            if (!string.IsNullOrEmpty(name))
            {
                Name = name;
            }

            // Every nested settings object is built up front, so Serialize can call them without
            // null checks. The prefix, suffix, label and popup settings also get a reference back
            // to this multi-select.
            Messages = new MessagesSettings();
            PrefixOptions = new MultiSelectPrefixOptionsSettings { MultiSelect = this };
            SuffixOptions = new MultiSelectSuffixOptionsSettings { MultiSelect = this };
            LabelSettings = new MultiSelectLabelSettings { MultiSelect = this };
            Popup = new MultiSelectPopupSettings { MultiSelect = this };
            Virtual = new MultiSelectVirtualSettings();
        }

        /// <summary>
        /// Each nullable option uses null to mean unset, and Serialize then leaves its key out so
        /// the client default applies. An explicit false or 0 is still written, for example
        /// AutoClose = false gives "autoClose": false.
        /// </summary>
        public bool? AutoBind { get; set; }

        public bool? AutoClose { get; set; }

        public bool? ClearButton { get; set; }

        public string DataValueField { get; set; }

        public bool? DownArrow { get; set; }

        public string Filter { get; set; }

        public bool? HighlightFirst { get; set; }

        public int? MaxSelectedItems { get; set; }

        public int? MinLength { get; set; }

        public string Placeholder { get; set; }

        public MultiSelectTagMode? TagMode { get; set; }

        public string TagTemplate { get; set; }

        public string ItemTemplate { get; set; }

        public bool? EnforceMinLength { get; set; }

        public string InputMode { get; set; }

        /// <summary>
        /// Only null is skipped for Value, so an empty sequence is still sent as "value" with no
        /// items.
        /// </summary>
        public IEnumerable<object> Value { get; set; }

        public ComponentSize? Size { get; set; }

        public Rounded? Rounded { get; set; }

        public FillMode? FillMode { get; set; }

        public MessagesSettings Messages { get; private set; }

        public MultiSelectPrefixOptionsSettings PrefixOptions { get; private set; }

        public MultiSelectSuffixOptionsSettings SuffixOptions { get; private set; }

        /// <summary>
        /// The label set through MultiSelectBuilder.Label; it wins over the list's shared label.
        /// </summary>
        public MultiSelectLabelSettings LabelSettings { get; private set; }

        /// <summary>
        /// The pop-up set through MultiSelectBuilder.Popup; it wins over the list's shared pop-up settings.
        /// </summary>
        public MultiSelectPopupSettings Popup { get; private set; }

        /// <summary>
        /// The virtual scrolling set through MultiSelectBuilder.Virtual; it turns virtual scrolling on.
        /// </summary>
        public MultiSelectVirtualSettings Virtual { get; private set; }

        /// <summary>
        /// The JSON keys below are the client widget's option names, so renaming one changes what
        /// the browser widget receives.
        /// </summary>
        public override IDictionary<string, object> Serialize()
        {
            // The shared list options form the starting dictionary, so a key written below
            // replaces a base entry of the same name.
            var json = SeriailzeBaseOptions();

            if (Value != null)
            {
                json["value"] = Value;
            }

            if (AutoBind.HasValue)
            {
                json["autoBind"] = AutoBind;
            }

            if (AutoClose.HasValue)
            {
                json["autoClose"] = AutoClose;
            }

            if (ClearButton.HasValue)
            {
                json["clearButton"] = ClearButton;
            }

            // String options are added only when the HasValue() extension accepts them, so an
            // unset string adds no key.
            if (DataValueField.HasValue())
            {
                json["dataValueField"] = DataValueField;
            }

            if (DownArrow.HasValue)
            {
                json["downArrow"] = DownArrow;
            }

            if (Filter.HasValue())
            {
                json["filter"] = Filter;
            }

            if (HighlightFirst.HasValue)
            {
                json["highlightFirst"] = HighlightFirst;
            }

            if (MaxSelectedItems.HasValue)
            {
                json["maxSelectedItems"] = MaxSelectedItems;
            }

            if (MinLength.HasValue)
            {
                json["minLength"] = MinLength;
            }

            if (Placeholder.HasValue())
            {
                json["placeholder"] = Placeholder;
            }

            if (TagMode.HasValue)
            {
                // Enum options go through their Serialize() extension, so the client gets that
                // form and not the raw enum value.
                json["tagMode"] = TagMode.Value.Serialize();
            }

            if (TagTemplate.HasValue())
            {
                json["tagTemplate"] = TagTemplate;
            }

            if (ItemTemplate.HasValue())
            {
                json["itemTemplate"] = ItemTemplate;
            }

            if (EnforceMinLength.HasValue)
            {
                json["enforceMinLength"] = EnforceMinLength;
            }

            if (InputMode.HasValue())
            {
                json["inputMode"] = InputMode;
            }

            if (Value != null)
            {
                json["value"] = Value;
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

            // Each nested object is added only when it yields at least one entry. For example, an
            // untouched MessagesSettings gives an empty result and no "messages" key is written.
            var messages = Messages.ToJson();
            if (messages.Any())
            {
                json["messages"] = messages;
            }

            var label = LabelSettings.Serialize();
            if (label.Any())
            {
                json["label"] = label;
            }

            var popup = Popup.Serialize();
            if (popup.Any())
            {
                json["popup"] = popup;
            }

            var virtualSettings = Virtual.Serialize();
            if (virtualSettings.Any())
            {
                json["virtual"] = virtualSettings;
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
            // Serialize runs at the moment the script is written, so the options reflect the
            // component's state at that point.
            writer.Write(Initializer.Initialize(Selector, "MultiSelect", Serialize()));

            base.WriteInitializationScript(writer);
        }

        protected override void WriteHtml(TextWriter writer)
        {
            // The HTML builder reads this component's settings to produce the markup, and the base
            // class writes its own output after it.
            new Kendo.Mvc.UI.Html.MultiSelectHtmlBuilder(this).Build().WriteTo(writer);

            base.WriteHtml(writer);
        }
    }
}
