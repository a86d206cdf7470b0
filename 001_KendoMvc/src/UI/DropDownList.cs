/*
 * Configures the DropDownList widget. Serialize starts from the DropDownListBase options, which
 * carry the item template and the bound value, then adds each list option only when it is set.
 * Label and messages settings are added only when they serialize to something.
 * WriteInitializationScript passes that dictionary to the JavaScript initializer as
 * "DropDownList", and WriteHtml delegates the markup to DropDownListHtmlBuilderBase before the
 * base class writes its part.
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
    /// A drop-down list: a button-like input that opens a list of items to pick one from.
    /// </summary>
    public class DropDownList : DropDownListBase, IFormEditor
    {
        public DropDownList(ViewContext viewContext, IJavaScriptInitializer initializer, ViewDataDictionary viewData, IUrlGenerator urlGenerator)
            : base(viewContext, initializer, viewData, urlGenerator)
        {
            Messages = new DropDownListMessagesSettings();
            // Unlike Messages, the label settings are handed this list as their owner.
            LabelSettings = new DropDownListLabelSettings { DropDownList = this };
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

        public bool? AutoWidth { get; set; }

        public string OptionLabel { get; set; }

        public string OptionLabelTemplate { get; set; }

        public string ValueTemplate { get; set; }

        public string FilterTitle { get; set; }

        public ComponentSize? Size { get; set; }

        public Rounded? Rounded { get; set; }

        public FillMode? FillMode { get; set; }

        public DropDownListMessagesSettings Messages { get; private set; }

        /// <summary>
        /// The label set through DropDownListBuilder.Label; it wins over the list's shared label.
        /// </summary>
        public DropDownListLabelSettings LabelSettings { get; private set; }

        public override IDictionary<string, object> Serialize()
        {
            // The base options already hold the template and the bound value, and the keys below
            // are added to that same dictionary.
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
                json["minLength"] = MinLength;
            }

            if (SelectedIndex.HasValue)
            {
                // SelectedIndex goes out under the client key "index", not "selectedIndex". Only
                // null is skipped, so SelectedIndex 0 emits "index": 0.
                json["index"] = SelectedIndex;
            }

            if (Text.HasValue())
            {
                json["text"] = Text;
            }

            if (AutoWidth.HasValue)
            {
                json["autoWidth"] = AutoWidth;
            }

            if (OptionLabel.HasValue())
            {
                json["optionLabel"] = OptionLabel;
            }

            if (OptionLabelTemplate.HasValue())
            {
                json["optionLabelTemplate"] = OptionLabelTemplate;
            }

            if (ValueTemplate.HasValue())
            {
                json["valueTemplate"] = ValueTemplate;
            }

            if (FilterTitle.HasValue())
            {
                json["filterTitle"] = FilterTitle;
            }

            // Value is read only after the HasValue check, and the stored entry is the enum's
            // serialized form.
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

            // LabelSettings is serialized with its own Serialize rather than ToJson, and the key
            // is added only when the result has entries.
            var label = LabelSettings.Serialize();
            if (label.Any())
            {
                json["label"] = label;
            }

            // Like the label, messages are added only when non-empty; for example, an unset NoData
            // adds no "messages" key.
            var messages = Messages.ToJson();
            if (messages.Any())
            {
                json["messages"] = messages;
            }

            return json;
        }

        public override void WriteInitializationScript(TextWriter writer)
        {
            // Serialize runs on each script write, so the options reflect the properties as they
            // are at render time.
            writer.Write(Initializer.Initialize(Selector, "DropDownList", Serialize()));

            base.WriteInitializationScript(writer);
        }

        protected override void WriteHtml(TextWriter writer)
        {
            // The builder gets the whole widget and writes its markup before base.WriteHtml runs.
            new Kendo.Mvc.UI.Html.DropDownListHtmlBuilderBase(this).Build().WriteTo(writer);

            base.WriteHtml(writer);
        }
    }
}
