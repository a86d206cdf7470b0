using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;

using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.TagHelpers;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.AspNetCore.Razor.TagHelpers;

using Kendo.Mvc.Extensions;
using Kendo.Mvc.Rendering;
using Kendo.Mvc.UI;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Represents the Kendo UI TimeDurationPicker tag helper.
    /// </summary>
    [RestrictChildren("timedurationpicker-columns", "messages", "shortcuts")]
    [HtmlTargetElement("kendo-timedurationpicker")]
    [HtmlTargetElement("timedurationpicker-editor", ParentTag = "form-item")]
    [HtmlTargetElement("timedurationpicker-editor", ParentTag = "property-grid-item")]
    public class TimeDurationPickerTagHelper : TagHelperBase, IKendoFormEditor
    {
        public TimeDurationPickerTagHelper(Kendo.Mvc.Rendering.IKendoHtmlGenerator generator) : base(generator)
        {
        }

        [HtmlAttributeNotBound]
        public bool IsNested { get; set; }

        public ModelExpression For { get; set; }

        /// <summary>
        /// Child content is awaited first because the columns, messages and shortcuts tags attach
        /// themselves to this instance while they run. Serializing before that, as TryAddAsEditor
        /// does, would leave them out.
        /// </summary>
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            var content = await output.GetChildContentAsync();

            // Inside an editor container the widget renders nothing itself. Its settings go to the
            // container, and its own markup is suppressed.
            if (TryAddAsEditor(context))
            {
                IsSettingsContainer = true;
                output.SuppressOutput();
            }

            await base.ProcessAsync(context, output);
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            ModelExplorer explorer = null;

            if (For != null)
            {
                explorer = For.ModelExplorer;
                Name = For.Name;

                if (For.Model != null)
                {
                    if (For.Model.GetType().IsPredefinedType() || For.Model.GetType().IsEnumType())
                    {
                        Value = Convert.ToDouble(For.Model);
                    }
                }
            }

            GenerateId(output);

            // A nested editor still needs a non-empty name for the generated input, so a new GUID
            // is used when none was given. That name differs on every render.
            if (IsNested && string.IsNullOrEmpty(Name))
            {
                Name = Guid.NewGuid().ToString();
            }

            var htmlAttributes = new Dictionary<string, object>();
            var input = Generator.GenerateInput(
                ViewContext,
                explorer,
                Id,
                Name,
                Value,
                string.Empty,
                string.Empty,
                htmlAttributes);

            // The tag itself is replaced by a self-closing input that carries the generated
            // attributes.
            output.TagName = "input";
            output.TagMode = TagMode.SelfClosing;
            output.MergeAttributes(input);
        }

        protected override String GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "TimeDurationPicker", Serialize());
        }

        public override IDictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Adds the widget as an editor to a editor template container.
        /// </summary>
        /// <param name="context">The helper context.</param>
        /// <returns>Whether the widget was added as an editor.</returns>
        public bool TryAddAsEditor(TagHelperContext context)
        {
            // Walks context.Items from the end and stops at the first IEditorContainer, so at most
            // one container receives this editor. Serialize here sees only the children already
            // attached.
            foreach (var item in context.Items.Reverse())
            {
                var editorContainer = item.Value as Kendo.Mvc.SharedSettings.Interfaces.IEditorContainer;
                if (editorContainer != null)
                {
                    IsNested = true;
                    editorContainer.EditorOptions = Serialize() as Dictionary<string, object>;
                    editorContainer.Editor = "TimeDurationPicker";
                    return true;
                }
            }

            return false;
        }

        /// <example title="TimeDurationPicker with onChange handler">
        /// Define a function to be called when the value is changed.
        ///
        /// <code lang="cshtml">
        ///@(Html.Kendo().TimeDurationPicker().Name("timedurationpicker")
        ///          .HtmlAttributes(new { style = "width:100%" })
        ///          .OnChange("kendo_onchange")
        /// )
        /// <script>
        ///     function kendo_onchange(e) {
        ///         kendoConsole.log("event :: change");
        ///     }
        /// </script>
        /// </code>
        /// </example>
        public string OnChange { get; set; }
        /// <example title="TimeDurationPicker with onClose handler">
        /// Define a function to be called when the TimeDurationPicker popup is closed.
        ///
        /// <code lang="cshtml">
        ///@(Html.Kendo().TimeDurationPicker().Name("timedurationpicker")
        ///          .HtmlAttributes(new { style = "width:100%" })
        ///          .OnClose("kendo_onclose")
        /// )
        /// <script>
        ///     function kendo_onclose(e) {
        ///         kendoConsole.log("event :: close");
        ///     }
        /// </script>
        /// </code>
        /// </example>
        public string OnClose { get; set; }
        /// <example title="TimeDurationPicker with onOpen handler">
        /// Define a function to be called when the TimeDurationPicker popup is opened.
        ///
        /// <code lang="cshtml">
        ///@(Html.Kendo().TimeDurationPicker().Name("timedurationpicker")
        ///          .HtmlAttributes(new { style = "width:100%" })
        ///          .OnOpen("kendo_onopen")
        /// )
        /// <script>
        ///     function kendo_onopen(e) {
        ///         kendoConsole.log("event :: open");
        ///     }
        /// </script>
        /// </code>
        /// </example>
        public string OnOpen { get; set; }
        /// <example title="TimeDurationPicker with onKeydown handler">
        /// Define a function to be called on Keydown event.
        ///
        /// <code lang="cshtml">
        ///@(Html.Kendo().TimeDurationPicker().Name("timedurationpicker")
        ///          .HtmlAttributes(new { style = "width:100%" })
        ///          .OnKeydown("kendo_onKeydown")
        /// )
        /// <script>
        ///     function kendo_onKeydown(e) {
        ///         kendoConsole.log("event :: Keydown");
        ///     }
        /// </script>
        /// </code>
        /// </example>
        public string OnKendoKeydown { get; set; }

        /// <summary>
        /// Only handlers with a name are emitted. OnKendoKeydown is sent under "kendoKeydown", not
        /// "keydown".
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
        /// The title text of the picker in adaptive mode.
        /// </summary>
        public string AdaptiveTitle { get; set; }


        /// <summary>
        /// The subtitle text of the picker in adaptive mode.
        /// </summary>
        public string AdaptiveSubtitle { get; set; }



        /// <summary>
        /// A list of column for the TimeDurationPicker.
        /// </summary>
        [HtmlAttributeNotBound]
        public TimeDurationPickerColumnsTagHelper Columns { get; set; }

        /// <summary>
        /// If it is set to <c>false</c>, the TimeDurationPicker will be disabled.
        /// </summary>
        public bool? Enable { get; set; }

        /// <summary>
        /// Gets or sets the components input mode.
        /// <para>Specifer:String</para>
        /// </summary>
        public string InputMode { get; set; }

        [HtmlAttributeNotBound]
        public TimeDurationPickerMessagesSettingsTagHelper Messages { get; set; }

        /// <summary>
        /// If it is set to <c>true</c>, the TimeDurationPicker will be readonly.
        /// </summary>
        public bool? Readonly { get; set; }

        /// <summary>
        /// Gets or sets the separator used between the values of the columns.
        /// <para>Specifer:String</para>
        /// </summary>
        public string Separator { get; set; }

        /// <summary>
        /// A list of shortcut used in the TimeDurationPicker.
        /// </summary>
        [HtmlAttributeNotBound]
        public TimeDurationPickerShortcutsTagHelper Shortcuts { get; set; }

        /// <summary>
        /// Gets or sets the value of the number(s) inside the component.
        /// <para>Specifer:Number</para>
        /// </summary>
        public double? Value { get; set; }

        /// <summary>
        /// Sets the size of the input.
        /// </summary>
        public ComponentSize? Size { get; set; }

        /// <summary>
        /// Sets the border radius of the input.
        /// </summary>
        public Rounded? Rounded { get; set; }

        /// <summary>
        /// Sets the fill mode of the input.
        /// </summary>
        public FillMode? FillMode { get; set; }

        /// <summary>
        /// Determines how the popup is rendered on small viewports.
        /// </summary>
        public AdaptiveMode? AdaptiveMode { get; set; }

        /// <summary>
        /// Starts from the base settings and adds only the members that were set, so unset options
        /// never appear as null keys.
        /// </summary>
        protected override Dictionary<string, object> SerializeSettings()
        {
            var result = base.SerializeSettings();

            if (AdaptiveTitle.HasValue())
            {
                result["adaptiveTitle"] = AdaptiveTitle;
            }
            if (AdaptiveSubtitle.HasValue())
            {
                result["adaptiveSubtitle"] = AdaptiveSubtitle;
            }
            if (this.Columns != null)
            {
                // Select is deferred. The stored sequence reruns each column's Serialize whenever
                // it is enumerated: once for Any() and again when written out. An empty columns
                // tag leaves "columns" out.
                var columns = this.Columns.Select(i => i.Serialize());
                if (columns.Any())
                {
                    result["columns"] = columns;
                }
            }
            if (Enable.HasValue)
            {
                result["enable"] = Enable;
            }
            if (InputMode.HasValue())
            {
                result["inputMode"] = InputMode;
            }
            // A messages tag with no labels set adds nothing.
            if (this.Messages != null)
            {
                var messages = this.Messages.Serialize();
                if (messages.Any())
                {
                    result["messages"] = messages;
                }
            }
            if (Readonly.HasValue)
            {
                result["readonly"] = Readonly;
            }
            if (Separator.HasValue())
            {
                result["separator"] = Separator;
            }
            if (this.Shortcuts != null)
            {
                var shortcuts = this.Shortcuts.Select(i => i.Serialize());
                if (shortcuts.Any())
                {
                    result["shortcuts"] = shortcuts;
                }
            }
            // A Value of 0 is still emitted; only null is skipped.
            if (Value.HasValue)
            {
                result["value"] = Value;
            }
            // Enum-valued options are written through Serialize() rather than as their raw enum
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
            if (AdaptiveMode.HasValue)
            {
                result["adaptiveMode"] = AdaptiveMode.Serialize();
            }

            return result;
        }
    }
}
