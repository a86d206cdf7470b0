using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents a client-side widget that displays options in a dropdown list while having the full power of an auto-complete textbox.
    /// </summary>
    public class MultiColumnComboBox : DropDownListBase, IFormEditor
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MultiColumnComboBox" /> class.
        /// </summary>
        /// <param name="viewContext">The view context.</param>
        /// <param name="initializer">The initializer.</param>
        /// <param name="viewData">The view data.</param>
        /// <param name="urlGenerator">The URL generator.</param>
        public MultiColumnComboBox(ViewContext viewContext, IJavaScriptInitializer initializer, ViewDataDictionary viewData, IUrlGenerator urlGenerator)
            : base(viewContext, initializer, viewData, urlGenerator)
        {
            // Serialize calls Columns.Select, Messages.ToJson, PrefixOptions.ToJson and
            // SuffixOptions.ToJson without null checks. These members must stay non-null even
            // though their setters are public.
            Columns = new List<MultiColumnComboBoxColumn>();

            Messages = new MessagesSettings();

            PrefixOptions = new PrefixOptionsSettings();

            SuffixOptions = new SuffixOptionsSettings();
        }
        /// <summary>
        /// Gets or sets if the MultiColumnComboBox component should automatically perform a server request for data. If false the MultiColumnComboBox should be initialized with the desired data.
        /// The default value is true.
        /// </summary>
        public bool? AutoBind { get; set; }

        /// <summary>
        /// Defines the name of the widget to bind to. The target widget should have same DataSource.
        /// </summary>
        public string CascadeFrom { get; set; }

        /// <summary>
        /// The name of the field to compare parent's value to.
        /// </summary>
        public string CascadeFromField { get; set; }

        /// <summary>
        /// The name of the parent's field to get the value from.
        /// </summary>
        public string CascadeFromParentField { get; set; }

        /// <summary>
        /// Set this option to <c>true</c> to filter the MultiColumnComboBox's data source when a custom value is typed. Requires <see cref="HighlightFirst" /> to be enabled.
        /// </summary>
        public bool? CascadeOnCustomValue { get; set; }

        /// <summary>
        /// Allows the combobox to clear the selected item and value when the text in the input is empty.
        /// </summary>
        public bool? ClearButton { get; set; }

        /// <summary>
        /// Sets the field of the data item that provides the value mapping for the combobox items. If set, the MultiColumnComboBox supports a value mechanism and returns the value of the selected item.
        /// </summary>
        public string DataValueField { get; set; }

        /// <summary>
        /// If specified with width option, the widget will set up a percentage width of the input/select element(or any HTML element it was called, i.e. DIV).
        /// </summary>
        public string DropDownWidth { get; set; }

        /// <summary>
        /// The first item will be highlighted as you type.
        /// </summary>
        public bool? HighlightFirst { get; set; }

        /// <summary>
        /// Represents the configuration for localizable messages.
        /// </summary>
        public MessagesSettings Messages { get; set; }

        /// <summary>
        /// Sets the hint displayed when the MultiColumnComboBox textbox is empty.
        /// </summary>
        public string Placeholder { get; set; }

        /// <summary>
        /// Sets the visible index selected in the MultiColumnComboBox popup.
        /// </summary>
        public int? SelectedIndex { get; set; }

        /// <summary>
        /// Enables or disables automatically suggesting the first item as text is entered in the MultiColumnComboBox textbox.
        /// </summary>
        public bool? Suggest { get; set; }

        /// <summary>
        /// Enables the restriction of values based on the user input while typing and if the value from the textbox does not match any of the item texts, it is reset to the old value. It does not affect the value when binding the data source.
        /// </summary>
        public bool? SyncValueAndText { get; set; }

        /// <summary>
        /// Sets the initial MultiColumnComboBox textbox text.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Defines the component size 
        /// </summary>
        public ComponentSize? Size { get; set; }

        /// <summary>
        /// Defines the component border radius
        /// </summary>
        public Rounded? Rounded { get; set; }

        /// <summary>
        /// Defines the component fill mode
        /// </summary>
        public FillMode? FillMode { get; set; }

        public string[] FilterFields { get; set; }

        public List<MultiColumnComboBoxColumn> Columns { get; set; }

        /// <summary>
        /// Defines the prefix components configuration.
        /// </summary>
        public PrefixOptionsSettings PrefixOptions { get; set; }

        /// <summary>
        /// Defines the suffix components configuration.
        /// </summary>
        public SuffixOptionsSettings SuffixOptions { get; set; }

        /// <summary>
        /// Defines the input mode that is to be used for mobile keyboards.
        /// </summary>
        public string InputMode { get; set; }

        /// <summary>
        /// Serializes the current instance of the <see cref="MultiColumnComboBox"/> class into an anonymous object.
        /// </summary>
        public override IDictionary<string, object> Serialize()
        {
            // Base options go in first, so the keys set below are added to them, or replace any
            // with the same name.
            var settings = SeriailzeBaseOptions();

            if (AutoBind.HasValue)
            {
                settings["autoBind"] = AutoBind;
            }

            if (ClearButton.HasValue)
            {
                settings["clearButton"] = ClearButton;
            }
            
            if (!string.IsNullOrEmpty(DataValueField))
            {
                settings["dataValueField"] = DataValueField;
            }

            if (!string.IsNullOrEmpty(DropDownWidth))
            {
                settings["dropDownWidth"] = DropDownWidth;
            }

            // Negative indexes, such as -1, mean no selection and are left out, so the client
            // keeps its own default.
            if (SelectedIndex.HasValue && SelectedIndex > -1)
            {
                settings["index"] = SelectedIndex;
            }

            if (HighlightFirst.HasValue)
            {
                settings["highlightFirst"] = HighlightFirst;
            }

            // Messages are emitted only when ToJson returns at least one entry, so unset messages
            // add nothing to the script.
            var messages = Messages.ToJson();

            if (messages.Any())
            {
                settings["messages"] = messages;
            }

            if (!string.IsNullOrEmpty(Placeholder))
            {
                settings["placeholder"] = Placeholder;
            }

            if (Suggest.HasValue)
            {
                settings["suggest"] = Suggest;
            }

            if (SyncValueAndText.HasValue)
            {
                settings["syncValueAndText"] = SyncValueAndText;
            }

            if (!string.IsNullOrEmpty(CascadeFrom))
            {
                settings["cascadeFrom"] = CascadeFrom;
            }

            if (!string.IsNullOrEmpty(CascadeFromField))
            {
                settings["cascadeFromField"] = CascadeFromField;
            }

            if (!string.IsNullOrEmpty(CascadeFromParentField))
            {
                settings["cascadeFromParentField"] = CascadeFromParentField;
            }

            if (CascadeOnCustomValue != null)
            {
                settings["cascadeOnCustomValue"] = CascadeOnCustomValue;
            }

            // The emitted text is not taken straight from Text. A posted or bound value for the
            // "_input" field takes precedence.
            var inputValue = GetInputValue();

            if (!string.IsNullOrEmpty(inputValue))
            {
                settings["text"] = inputValue;
            }

            if (FilterFields != null)
            {
                settings["filterFields"] = FilterFields;
            }

            // This is a deferred query. It is enumerated once by Any() and again when the settings
            // are written, so ToJson runs on each column both times.
            var columns = Columns.Select(i => i.ToJson());

            if (columns.Any())
            {
                settings["columns"] = columns;
            }

            if (Size.HasValue)
            {
                settings["size"] = Size.Value.Serialize();
            }

            if (this.Rounded.HasValue)
            {
                settings["rounded"] = this.Rounded.Value.Serialize();
            }

            if (this.FillMode.HasValue)
            {
                settings["fillMode"] = this.FillMode.Value.Serialize();
            }

            var prefixOptions = PrefixOptions.ToJson();
            if (prefixOptions.Any())
            {
                settings["prefixOptions"] = prefixOptions;
            }

            var suffixOptions = SuffixOptions.ToJson();
            if (suffixOptions.Any())
            {
                settings["suffixOptions"] = suffixOptions;
            }

            if (InputMode.HasValue())
            {
                settings["inputMode"] = InputMode;
            }

            return settings;
        }

        /// <summary>
        /// Writes the initialization script.
        /// </summary>
        /// <param name="writer">The writer.</param>
        public override void WriteInitializationScript(TextWriter writer)
        {
            // When filtering runs on the server and no read data handler is set, a handler is
            // injected so the client sends the typed filter text. Custom data sources are left
            // alone.
            if (DataSource.ServerFiltering && !DataSource.Transport.Read.Data.HasValue())
            {
                if (DataSource.Type.GetValueOrDefault() != DataSourceType.Custom)
                {
                    DataSource.Transport.Read.Data = new ClientHandlerDescriptor
                    {
                        HandlerName = "function() { return kendo.ui.MultiColumnComboBox.requestData(jQuery(\"" + RegexExtensions.EscapeRegex.Replace(Selector, @"\\$1") + "\")); }"
                    };
                }
            }

            // This must come after the handler is assigned, so that the serialized data source
            // includes it.
            writer.Write(Initializer.Initialize(Selector, "MultiColumnComboBox", Serialize()));

            // The base script is written after this component's initializer.
            base.WriteInitializationScript(writer);
        }

        /// <summary>
        /// Renders the <see cref="System.IO.TextWriter" /> content of the component
        /// </summary>
        /// <param name="writer">An TextWriter instance</param>
        protected override void WriteHtml(System.IO.TextWriter writer)
        {
            new Kendo.Mvc.UI.Html.DropDownListHtmlBuilderBase(this).Build().WriteTo(writer);

            base.WriteHtml(writer);
        }

        /// <summary>
        /// Works out the initial input text in this order: the "_input" value for this name, then
        /// Text, then the value provider's "_input" entry. The last is used only when Value is
        /// non-empty. For example, Name "Country" reads "Country_input".
        /// </summary>
        protected string GetInputValue()
        {
            string inputName = Name + "_input";

            // Null is the fallback, so an empty result falls through to the checks below.
            string value = this.GetValue<string>(inputName, null, "{0}");

            if (string.IsNullOrEmpty(value))
            {
                if (Text != null)
                {
                    value = Text;
                }
                else
                {
                    object defaultValue = Value;
                    Microsoft.AspNetCore.Mvc.ModelBinding.ValueProviderResult result = ViewContext.HttpContext.Request.HasFormContentType ? new Microsoft.AspNetCore.Mvc.ModelBinding.FormValueProvider(Microsoft.AspNetCore.Mvc.ModelBinding.BindingSource.Form, ViewContext.HttpContext.Request.Form, CultureInfo.CurrentCulture).GetValue(inputName) : new Microsoft.AspNetCore.Mvc.ModelBinding.QueryStringValueProvider(Microsoft.AspNetCore.Mvc.ModelBinding.BindingSource.Query, ViewContext.HttpContext.Request.Query, CultureInfo.CurrentCulture).GetValue(inputName);

                    /* In cases where a DataValueField is set the defaultValue is the hidden field value.In that case at this moment
                     * defaultValue is the value of the hidden field which is not desired for combobox, so we ignore it.
                    */
                    if (result != Microsoft.AspNetCore.Mvc.ModelBinding.ValueProviderResult.None && !string.IsNullOrEmpty(this.GetValue<string>(defaultValue)))
                    {
                        // The posted entry is converted to a string using the current culture.
                        value = result.FirstValue;
                    }
                }
            }
            return value;
        }
    }
}
