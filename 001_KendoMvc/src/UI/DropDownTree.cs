/*
 * Configures the DropDownTree widget. Serialize builds the client options from the event handlers
 * and every option that was set, and WriteInitializationScript passes them to the JavaScript
 * initializer as "DropDownTree". WriteHtml writes a self-closing input carrying the name, id,
 * value and validation state. Nested label, checkbox and data-source settings are created in the
 * constructor and added only when they produce output. The data source goes out either as its full
 * configuration or as its local data, depending on whether it reads from a URL or is custom.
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
    /// A drop-down tree: an input that opens a tree of items to pick one or, with checkboxes, several from.
    /// </summary>
    public class DropDownTree : WidgetBase, IFormEditor
    {
        public DropDownTree(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator, INavigationItemAuthorization authorization)
            : base(viewContext, initializer)
        {
            UrlGenerator = urlGenerator;
            Authorization = authorization;
            // The data source and nested settings start non-null, because Serialize reads
            // DataSource.Transport.Read.Url and Data directly.
            DataSource = new DataSource();
            Checkboxes = new DropDownTreeCheckboxesSettings();
            Label = new DropDownTreeLabelSettings();
        }

        public bool? AutoBind { get; set; }

        public bool? AutoClose { get; set; }

        public bool? CheckAll { get; set; }

        public bool? ClearButton { get; set; }

        public string DataTextField { get; set; }

        public string DataValueField { get; set; }

        public bool? Enabled { get; set; }

        public string Filter { get; set; }

        public string Height { get; set; }

        public bool? LoadOnDemand { get; set; }

        public int? MinLength { get; set; }

        public string Placeholder { get; set; }

        public string Template { get; set; }

        public string ValueTemplate { get; set; }

        public string Value { get; set; }

        public bool? ValuePrimitive { get; set; }

        public ComponentSize? Size { get; set; }

        public Rounded? Rounded { get; set; }

        public FillMode? FillMode { get; set; }

        public DropDownTreeCheckboxesSettings Checkboxes { get; private set; }

        public DropDownTreeLabelSettings Label { get; private set; }

        public IUrlGenerator UrlGenerator { get; private set; }

        public INavigationItemAuthorization Authorization { get; private set; }

        public DataSource DataSource { get; private set; }

        public override IDictionary<string, object> Serialize()
        {
            // The dictionary starts as a copy of Events, so the handlers are included, and an
            // option written below under the same key would replace a handler entry.
            var json = new Dictionary<string, object>(Events);

            if (AutoBind.HasValue)
            {
                json["autoBind"] = AutoBind;
            }

            if (AutoClose.HasValue)
            {
                json["autoClose"] = AutoClose;
            }

            if (CheckAll.HasValue)
            {
                json["checkAll"] = CheckAll;
            }

            if (ClearButton.HasValue)
            {
                json["clearButton"] = ClearButton;
            }

            if (DataTextField.HasValue())
            {
                json["dataTextField"] = DataTextField;
            }

            if (DataValueField.HasValue())
            {
                json["dataValueField"] = DataValueField;
            }

            if (Enabled.HasValue)
            {
                // Enabled goes out under the client key "enable", not "enabled".
                json["enable"] = Enabled;
            }

            if (Filter.HasValue())
            {
                json["filter"] = Filter;
            }

            if (Height.HasValue())
            {
                json["height"] = Height;
            }

            if (LoadOnDemand.HasValue)
            {
                json["loadOnDemand"] = LoadOnDemand;
            }

            if (MinLength.HasValue)
            {
                json["minLength"] = MinLength;
            }

            if (Placeholder.HasValue())
            {
                json["placeholder"] = Placeholder;
            }

            if (Template.HasValue())
            {
                json["template"] = Template;
            }

            if (ValueTemplate.HasValue())
            {
                json["valueTemplate"] = ValueTemplate;
            }

            // Value is written exactly as set here; the input's value attribute in WriteHtml uses
            // the same property.
            if (Value.HasValue())
            {
                json["value"] = Value;
            }

            if (ValuePrimitive.HasValue)
            {
                json["valuePrimitive"] = ValuePrimitive;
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

            var label = Label.ToJson();
            if (label.Any())
            {
                json["label"] = label;
            }

            var checkboxes = Checkboxes.Serialize();
            // Checkboxes.Serialize returns null when nothing is set and Enabled is not true, so
            // the key is omitted. It returns true when only Enabled is true, and otherwise a
            // dictionary. For example, Enabled true alone emits "checkboxes": true, while a Name
            // emits "checkboxes" with a "name" entry even if Enabled is unset.
            if (checkboxes != null)
            {
                json["checkboxes"] = checkboxes;
            }

            // A read URL or a custom type sends the whole data source configuration. Otherwise
            // only the local Data object is sent, and with neither the key is omitted.
            if (DataSource.Transport.Read.Url.HasValue() || DataSource.Type.GetValueOrDefault() == DataSourceType.Custom)
            {
                json["dataSource"] = DataSource.ToJson();
            }
            else if (DataSource.Data != null)
            {
                json["dataSource"] = DataSource.Data;
            }

            return json;
        }

        public override void WriteInitializationScript(TextWriter writer)
        {
            writer.Write(Initializer.Initialize(Selector, "DropDownTree", Serialize()));

            base.WriteInitializationScript(writer);
        }

        protected override void WriteHtml(TextWriter writer)
        {
            // The value attribute is written only when Value has a value. The
            // input-validation-error class is added when IsValid reports the field as invalid.
            new HtmlElement("input", TagRenderMode.SelfClosing)
                .Attributes(new { name = Name, id = Id })
                .ToggleAttribute("value", Value, Value.HasValue())
                .Attributes(this.GetUnobtrusiveValidationAttributes())
                .Attributes(HtmlAttributes)
                .ToggleClass("input-validation-error", !this.IsValid())
                .WriteTo(writer);

            base.WriteHtml(writer);
        }
    }
}
