/*
 * Builds an auto-complete widget for a view. The constructor creates empty settings objects, and
 * Serialize merges the list options shared through the base class with the options set here. The
 * two write methods then emit the markup and the client initialization script. Each option is
 * added only when set, and each nested settings object only when its own serialization yields
 * entries. The prefix and suffix settings keep a link back to this widget, so a template id they
 * hold can be resolved against its IdPrefix.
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
    /// An auto-complete: a text input that suggests items of its list as the user types.
    /// </summary>
    public class AutoComplete : DropDownListBase, IFormEditor
    {
        public AutoComplete(ViewContext viewContext, IJavaScriptInitializer initializer, ViewDataDictionary viewData, IUrlGenerator urlGenerator)
            : base(viewContext, initializer, viewData, urlGenerator)
        {
            // Every settings object is created here and has a private setter, so Serialize can
            // call each one without a null check, and an unused one adds nothing.
            Messages = new AutoCompleteMessagesSettings();
            // The back link lets a prefix or suffix template id become a selector built with this
            // widget's IdPrefix instead of a bare hash.
            PrefixOptions = new AutoCompletePrefixOptionsSettings { AutoComplete = this };
            SuffixOptions = new AutoCompleteSuffixOptionsSettings { AutoComplete = this };
            LabelSettings = new AutoCompleteLabelSettings();
            Popup = new AutoCompletePopupSettings();
            Virtual = new AutoCompleteVirtualSettings();
        }

        /// <summary>
        /// Nullable flags and numbers use null for not set, so false and 0 are still sent once they
        /// are set.
        /// </summary>
        public bool? ClearButton { get; set; }

        public string DataValueField { get; set; }

        public bool? EnforceMinLength { get; set; }

        public string Filter { get; set; }

        public bool? HighlightFirst { get; set; }

        public int? MinLength { get; set; }

        public string Placeholder { get; set; }

        public string Separator { get; set; }

        public bool? Suggest { get; set; }

        public string InputMode { get; set; }

        public ComponentSize? Size { get; set; }

        public Rounded? Rounded { get; set; }

        public FillMode? FillMode { get; set; }

        public AutoCompleteMessagesSettings Messages { get; private set; }

        public AutoCompletePrefixOptionsSettings PrefixOptions { get; private set; }

        public AutoCompleteSuffixOptionsSettings SuffixOptions { get; private set; }

        /// <summary>
        /// The label set through AutoCompleteBuilder.Label; it wins over the list's shared label.
        /// </summary>
        public AutoCompleteLabelSettings LabelSettings { get; private set; }

        /// <summary>
        /// The pop-up set through AutoCompleteBuilder.Popup; it wins over the list's shared pop-up settings.
        /// </summary>
        public AutoCompletePopupSettings Popup { get; private set; }

        /// <summary>
        /// The virtual scrolling set through AutoCompleteBuilder.Virtual; it turns virtual scrolling on.
        /// </summary>
        public AutoCompleteVirtualSettings Virtual { get; private set; }

        public override IDictionary<string, object> Serialize()
        {
            // Starts from the options shared by the list widgets. If that dictionary already holds
            // a key of the same name, the indexer assignments below replace it.
            var json = SeriailzeBaseOptions();

            if (ClearButton.HasValue)
            {
                json["clearButton"] = ClearButton;
            }

            if (DataValueField.HasValue())
            {
                json["dataValueField"] = DataValueField;
            }

            if (EnforceMinLength.HasValue)
            {
                json["enforceMinLength"] = EnforceMinLength;
            }

            if (Filter.HasValue())
            {
                json["filter"] = Filter;
            }

            if (HighlightFirst.HasValue)
            {
                json["highlightFirst"] = HighlightFirst;
            }

            if (MinLength.HasValue)
            {
                json["minLength"] = MinLength;
            }

            if (Placeholder.HasValue())
            {
                json["placeholder"] = Placeholder;
            }

            if (Separator.HasValue())
            {
                json["separator"] = Separator;
            }

            if (Suggest.HasValue)
            {
                json["suggest"] = Suggest;
            }

            if (InputMode.HasValue())
            {
                json["inputMode"] = InputMode;
            }

            if (Size.HasValue)
            {
                // Enum options are written through their Serialize extension on the non-null value
                // rather than as the raw enum.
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

            // Nested settings are serialized and added only when their dictionary has entries; an
            // empty messages object leaves no messages key.
            var messages = Messages.Serialize();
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
            // The script is built from a fresh Serialize call, so every option changed before this
            // point is included; the base write runs after it.
            writer.Write(Initializer.Initialize(Selector, "AutoComplete", Serialize()));

            base.WriteInitializationScript(writer);
        }

        protected override void WriteHtml(TextWriter writer)
        {
            // The markup comes from the shared drop-down list HTML builder and is written before
            // the base write is called.
            new Kendo.Mvc.UI.Html.DropDownListHtmlBuilderBase(this).Build().WriteTo(writer);

            base.WriteHtml(writer);
        }
    }
}
