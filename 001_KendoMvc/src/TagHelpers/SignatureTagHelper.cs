using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.TagHelpers;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Rendering;
using Kendo.Mvc.SharedSettings.Interfaces;
using Kendo.Mvc.UI;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Three markup forms share this helper: a standalone kendo-signature, or a signature-editor
    /// inside a form-item or property-grid-item. The two nested forms take the editor path in
    /// ProcessAsync.
    /// </summary>
    [HtmlTargetElement("kendo-signature")]
    [HtmlTargetElement("signature-editor", ParentTag = "form-item")]
    [HtmlTargetElement("signature-editor", ParentTag = "property-grid-item")]
    public class SignatureTagHelper : TagHelperBase, IKendoFormEditor
    {
        /// <summary>
        /// Not bound from markup. Only TryAddAsEditor sets it, and WriteHtml reads it to decide
        /// whether a missing Name is filled in.
        /// </summary>
        [HtmlAttributeNotBound]
        public bool IsNested { get; set; }

        public SignatureTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // This will generate an empty text if no child content is defined explicitly.
            await output.GetChildContentAsync();

            // Inside an editor container, the options are handed to that container and this
            // element's own output is suppressed. Otherwise the helper renders its own div and
            // script through the base class.
            if (TryAddAsEditor(context))
            {
                IsSettingsContainer = true;
                output.SuppressOutput();
            }

            // The base pipeline runs on both paths, including after SuppressOutput.
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Builds the host div that the initialization script targets. The Id comes from GenerateId
        /// before Name is touched here.
        /// </summary>
        protected override void WriteHtml(TagHelperOutput output)
        {
            GenerateId(output);

            // A nested editor with no Name gets a fresh GUID on every render, so its name is not
            // stable across requests. Standalone helpers keep an empty Name as is.
            if (IsNested && string.IsNullOrEmpty(Name))
            {
                Name = Guid.NewGuid().ToString();
            }

            // No extra HTML attributes are passed. The generated div only carries Id and Name from
            // the generator, merged onto the output.
            var htmlAttributes = new Dictionary<string, object>();
            var divTag = Generator.GenerateTag("div", ViewContext, Id, Name, htmlAttributes);
            output.TagName = "div";

            output.MergeAttributes(divTag);
        }

        protected override string GetInitializationScript()
        {
            // The widget name "Signature" and the serialized options are passed to the shared
            // initializer with this element's selector.
            return Initializer.Initialize(Selector, "Signature", Serialize());
        }

        /// <summary>
        /// Returns the same dictionary as SerializeSettings, so callers outside the class get the
        /// full settings, including what the base adds.
        /// </summary>
        public override IDictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Returns true and marks the helper as nested when an IEditorContainer is found among the
        /// context items.
        /// </summary>
        public bool TryAddAsEditor(TagHelperContext context)
        {
            // Entries are scanned in reverse enumeration order and the scan stops at the first
            // IEditorContainer. If several are present, only one receives the editor.
            foreach (var item in context.Items.Reverse())
            {
                if (item.Value is IEditorContainer editorContainer)
                {
                    IsNested = true;
                    // Settings are snapshotted here, during ProcessAsync, from the attribute
                    // values bound at that point. The cast only works because SerializeSettings
                    // returns a Dictionary. Any other IDictionary type would leave EditorOptions
                    // null.
                    editorContainer.EditorOptions = Serialize() as Dictionary<string, object>;
                    // The editor type string must match the client widget name used in
                    // GetInitializationScript.
                    editorContainer.Editor = "Signature";
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Fires when a new Signature is provided.
        /// </summary>
        /// <example>
        /// var onChange = function(e) {
        ///     // Handle the event
        /// }
        /// </example>
        public string OnChange { get; set; }
        /// <summary>
        /// Fires when the user closed the Signature view.<br />Applicable only when `mode: &quot;popup&quot;`.
        /// </summary>
        /// <example>
        /// var onClose = function(e) {
        ///     // Handle the event
        /// }
        /// </example>
        public string OnClose { get; set; }
        /// <summary>
        /// Fires when the user opened the Signature for editing.<br />Applicable only when `mode: &quot;popup&quot;`.
        /// </summary>
        /// <example>
        /// var onOpen = function(e) {
        ///     // Handle the event
        /// }
        /// </example>
        public string OnOpen { get; set; }
        /// <summary>
        /// Fires when a key down occurs on Signature.
        /// </summary>
        /// <example>
        /// var onKendoKeydown = function(e) {
        ///     // Handle the event
        /// }
        /// </example>
        public string OnKendoKeydown { get; set; }

        /// <summary>
        /// Only handlers with a value are emitted, keyed by the client event names. With no
        /// handlers set, the result is an empty dictionary.
        /// </summary>
        protected override Dictionary<string, object> SerializeEvents()
        {
            var result = new Dictionary<string, object>();
            if (OnChange.HasValue())
            {
                result["change"] = CreateHandler(OnChange);
            }
            if (OnClose.HasValue())
            {
                result["close"] = CreateHandler(OnClose);
            }
            if (OnOpen.HasValue())
            {
                result["open"] = CreateHandler(OnOpen);
            }
            if (OnKendoKeydown.HasValue())
            {
                result["kendoKeydown"] = CreateHandler(OnKendoKeydown);
            }
            return result;
        }

        /// <summary>
        /// Sets the background color of the Signature.
        /// </summary>
        /// <example>
        /// @(Html.Kendo().Signature().Name("Signature")
        ///     .BackgroundColor("#141515")
        /// )
        ///
        /// &lt;script&gt;
        ///     $(document).ready(function(){
        ///         var signature = $("#Signature").data("kendoSignature");
        ///
        ///         // Will print out: #141515
        ///         console.log(signature.options.backgroundColor);
        ///     });
        /// &lt;/script&gt;
        /// </example>
        public string BackgroundColor { get; set; }
        /// <summary>
        /// Sets the initial color of a signature stroke.
        /// </summary>
        /// <example>
        /// @(Html.Kendo().Signature().Name("Signature")
        ///     .Color("#ff0000")
        /// )
        ///
        /// &lt;script&gt;
        ///     $(document).ready(function(){
        ///         var signature = $("#Signature").data("kendoSignature");
        ///
        ///         // Will print out: #ff0000
        ///         console.log(signature.options.color);
        ///     });
        /// &lt;/script&gt;
        /// </example>
        public string Color { get; set; }
        /// <summary>
        /// Sets whether the editor is in an enabled or disabled state.
        /// </summary>
        /// <example>
        /// @(Html.Kendo().Signature().Name("Signature")
        ///     .Enable(false)
        /// )
        /// </example>
        public bool? Enable { get; set; }
        /// <summary>
        /// Sets the height of the signature canvas.
        /// </summary>
        /// <example>
        /// @(Html.Kendo().Signature().Name("Signature")
        ///     .Height(600)
        /// )
        ///
        /// &lt;script&gt;
        ///     $(document).ready(function(){
        ///         var signature = $("#Signature").data("kendoSignature");
        ///
        ///         // Will print out: 600
        ///         console.log(signature.options.height);
        ///     });
        /// &lt;/script&gt;
        /// </example>
        public double? Height { get; set; }
        /// <summary>
        /// If set to `true`, hides the signature baseline.
        /// </summary>
        /// <example>
        /// @(Html.Kendo().Signature().Name("Signature")
        ///     .HideLine(false)
        /// )
        ///
        /// &lt;script&gt;
        ///     $(document).ready(function(){
        ///         var signature = $("#Signature").data("kendoSignature");
        ///
        ///         // Will print out: false
        ///         console.log(signature.options.hideLine);
        ///     });
        /// &lt;/script&gt;
        /// </example>
        public bool? HideLine { get; set; }
        /// <summary>
        /// Sets a label for the Signature.<br />Applicable only when `mode: &quot;popup&quot;`.
        /// </summary>
        /// <example>
        /// @(Html.Kendo().Signature().Name("Signature")
        ///     .Label("Digitize your signature")
        /// )
        ///
        /// &lt;script&gt;
        ///     $(document).ready(function(){
        ///         var signature = $("#Signature").data("kendoSignature");
        ///
        ///         // Will print out: Digitize your signature
        ///         console.log(signature.options.label);
        ///     });
        /// &lt;/script&gt;
        /// </example>
        public string Label { get; set; }
        /// <summary>
        /// If set to `true`, enables a maximize button in Signature’s dialog to expand the view.<br />Applicable only when `mode: &quot;popup&quot;`.
        /// </summary>
        /// <example>
        /// @(Html.Kendo().Signature().Name("Signature")
        ///     .Maximizable(true)
        /// )
        ///
        /// &lt;script&gt;
        ///     $(document).ready(function(){
        ///         var signature = $("#Signature").data("kendoSignature");
        ///
        ///         // Will print out: true
        ///         console.log(signature.options.maximizable);
        ///     });
        /// &lt;/script&gt;
        /// </example>
        public bool? Maximizable { get; set; }
        /// <summary>
        /// Sets the scale of the popup window.<br />Applicable only when `mode: &quot;popup&quot;`.
        /// </summary>
        /// <example>
        /// @(Html.Kendo().Signature().Name("Signature")
        ///     .PopupScale(0.75)
        /// )
        ///
        /// &lt;script&gt;
        ///     $(document).ready(function(){
        ///         var signature = $("#Signature").data("kendoSignature");
        ///
        ///         // Will print out: 0.75
        ///         console.log(signature.options.popupScale);
        ///     });
        /// &lt;/script&gt;
        /// </example>
        public double? PopupScale { get; set; }
        /// <summary>
        /// Specifies whether the edit view of the component is read-only.
        /// </summary>
        /// <example>
        /// @(Html.Kendo().Signature().Name("Signature")
        ///     .Readonly(false)
        /// )
        /// </example>
        public bool? Readonly { get; set; }
        /// <summary>
        /// Sets a flag that determines if a signature should have rounded corners.
        /// </summary>
        /// <example>
        /// @(Html.Kendo().Signature().Name("Signature")
        ///     .Smooth(true)
        /// )
        ///
        /// &lt;script&gt;
        ///     $(document).ready(function(){
        ///         var signature = $("#Signature").data("kendoSignature");
        ///
        ///         // Will print out: true
        ///         console.log(signature.options.smooth);
        ///     });
        /// &lt;/script&gt;
        /// </example>
        public bool? Smooth { get; set; }
        /// <summary>
        /// Sets the thickness of the signature stroke.
        /// </summary>
        /// <example>
        /// @(Html.Kendo().Signature().Name("Signature")
        ///     .StrokeWidth(1.5)
        /// )
        ///
        /// &lt;script&gt;
        ///     $(document).ready(function(){
        ///         var signature = $("#Signature").data("kendoSignature");
        ///
        ///         // Will print out: 1.5
        ///         console.log(signature.options.strokeWidth);
        ///     });
        /// &lt;/script&gt;
        /// </example>
        public double? StrokeWidth { get; set; }
        /// <summary>
        /// Sets the initial value of the Signature.
        /// </summary>
        /// <example>
        /// @(Html.Kendo().Signature().Name("Signature")
        ///     .Value("Signature value")
        /// )
        ///
        /// &lt;script&gt;
        ///     $(document).ready(function(){
        ///         var signature = $("#Signature").data("kendoSignature");
        ///
        ///         // Will print out: Signature value
        ///         console.log(signature.options.value);
        ///     });
        /// &lt;/script&gt;
        /// </example>
        public string Value { get; set; }
        /// <summary>
        /// Sets the width of the signature canvas.
        /// </summary>
        /// <example>
        /// @(Html.Kendo().Signature().Name("Signature")
        ///     .Width(600)
        /// )
        ///
        /// &lt;script&gt;
        ///     $(document).ready(function(){
        ///         var signature = $("#Signature").data("kendoSignature");
        ///
        ///         // Will print out: 600
        ///         console.log(signature.options.width);
        ///     });
        /// &lt;/script&gt;
        /// </example>
        public double? Width { get; set; }
        /// <summary>
        /// Sets the size attribute of the component.
        /// </summary>
        public ComponentSize? Size { get; set; }
        /// <summary>
        /// Sets the rounded attribute of the component.
        /// </summary>
        public Rounded? Rounded { get; set; }
        /// <summary>
        /// Sets the fill mode attribute of the component.
        /// </summary>
        public FillMode? FillMode { get; set; }

        /// <summary>
        /// Nullable settings are skipped only when null, so explicit false or 0 is still sent. For
        /// example, Enable = false yields "enable": false and HideLine = false yields "hideLine":
        /// false. String settings go through HasValue() and are omitted when it reports no value.
        /// </summary>
        protected override Dictionary<string, object> SerializeSettings()
        {
            // Starts from the base settings, so any key set below overwrites a base entry with the
            // same name.
            var result = base.SerializeSettings();

            if (BackgroundColor.HasValue())
            {
                result["backgroundColor"] = BackgroundColor;
            }
            if (Color.HasValue())
            {
                result["color"] = Color;
            }
            if (Enable.HasValue)
            {
                result["enable"] = Enable;
            }
            if (Height.HasValue)
            {
                result["height"] = Height;
            }
            if (HideLine.HasValue)
            {
                result["hideLine"] = HideLine;
            }
            if (Label.HasValue())
            {
                result["label"] = Label;
            }
            if (Maximizable.HasValue)
            {
                result["maximizable"] = Maximizable;
            }
            if (PopupScale.HasValue)
            {
                result["popupScale"] = PopupScale;
            }
            if (Readonly.HasValue)
            {
                result["readonly"] = Readonly;
            }
            if (Smooth.HasValue)
            {
                result["smooth"] = Smooth;
            }
            if (StrokeWidth.HasValue)
            {
                result["strokeWidth"] = StrokeWidth;
            }
            if (Value.HasValue())
            {
                result["value"] = Value;
            }
            if (Width.HasValue)
            {
                result["width"] = Width;
            }
            // Size, Rounded and FillMode are sent in their serialized form, not as raw enum
            // values.
            if (Size.HasValue)
            {
                result["size"] = Size.Serialize();
            }
            if (Rounded.HasValue)
            {
                result["rounded"] = Rounded.Serialize();
            }
            if (FillMode.HasValue)
            {
                result["fillMode"] = FillMode.Serialize();
            }

            return result;
        }
    }
}
