/*
 * Renders a self-closing text input for a client DateTimePicker and serializes its options. Inside
 * a form item, it gives those options to the form item's editor container instead of rendering.
 * ProcessAsync first awaits the child content, so the nested month, label, messages, popup and
 * animation tags can attach themselves to this instance before anything is serialized.
 * TryAddAsEditor then looks for an editor container in the context items and, when it finds one,
 * the tag's own output is suppressed. Otherwise WriteHtml produces the input and
 * GetInitializationScript the widget script, both reading the same properties, and
 * SerializeSettings adds each option only when it was set.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.Rendering;
    using Kendo.Mvc.SharedSettings.Interfaces;
    using Kendo.Mvc.UI;
    using Microsoft.AspNetCore.Mvc.TagHelpers;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// The &lt;kendo-datetimepicker&gt; tag: a text input and its DateTimePicker script.
    /// </summary>
    [HtmlTargetElement("kendo-datetimepicker")]
    [HtmlTargetElement("datetimepicker-editor", ParentTag = "form-item")]
    public class DateTimePickerTagHelper : TagHelperBase, IKendoFormEditor
    {
        public DateTimePickerTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        /// <summary>
        /// Set by the matching child tag while the child content is processed, not by an attribute;
        /// it stays null when that child tag is absent, and SerializeSettings then skips it.
        /// </summary>
        [HtmlAttributeNotBound]
        public DateTimePickerMonthSettingsTagHelper Month { get; set; }

        [HtmlAttributeNotBound]
        public DateTimePickerLabelSettingsTagHelper Label { get; set; }

        [HtmlAttributeNotBound]
        public DateTimePickerMessagesSettingsTagHelper Messages { get; set; }

        [HtmlAttributeNotBound]
        public DateTimePickerPopupSettingsTagHelper Popup { get; set; }

        [HtmlAttributeNotBound]
        public DateTimePickerAnimationSettingsTagHelper Animation { get; set; }

        /// <summary>
        /// Used twice: formatted as the input's value attribute in WriteHtml, and passed as a
        /// DateTime under the value setting.
        /// </summary>
        public DateTime? Value { get; set; }

        public DateTime? Min { get; set; }

        public DateTime? Max { get; set; }

        /// <summary>
        /// Also picks the text format of the input's value attribute; when empty, WriteHtml falls
        /// back to the general date and time pattern "g".
        /// </summary>
        public string Format { get; set; }

        public string Culture { get; set; }

        public CalendarView? Start { get; set; }

        public CalendarView? Depth { get; set; }

        public string Footer { get; set; }

        public bool? Enable { get; set; }

        public bool? Readonly { get; set; }

        public bool? DateInput { get; set; }

        public string TimeFormat { get; set; }

        public int? Interval { get; set; }

        public ComponentSize? Size { get; set; }

        public Rounded? Rounded { get; set; }

        public FillMode? FillMode { get; set; }

        /// <summary>
        /// Each handler string is passed to CreateHandler and added under its client event name
        /// only when it is not empty.
        /// </summary>
        public string OnChange { get; set; }

        public string OnOpen { get; set; }

        public string OnClose { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The child tags hand themselves over before the settings are serialized.
            await output.GetChildContentAsync();

            // When the tag is handed over as an editor, its output is suppressed, but the base
            // processing still runs with IsSettingsContainer set.
            if (TryAddAsEditor(context))
            {
                IsSettingsContainer = true;
                output.SuppressOutput();
            }

            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Set to true only by TryAddAsEditor; nothing here resets it to false.
        /// </summary>
        [HtmlAttributeNotBound]
        public bool IsNested { get; set; }

        /// <summary>
        /// In a form item, hands the options to it as its editor instead of rendering.
        /// </summary>
        public bool TryAddAsEditor(TagHelperContext context)
        {
            // Walks the context items in reverse enumeration order and stops at the first editor
            // container, so only one container receives the options.
            foreach (var item in context.Items.Reverse())
            {
                if (item.Value is IEditorContainer editorContainer)
                {
                    IsNested = true;
                    // The options are serialized at hand-over time, so the child settings tags
                    // must already be attached, which the awaited child content in ProcessAsync
                    // ensures.
                    editorContainer.EditorOptions = Serialize() as Dictionary<string, object>;
                    editorContainer.Editor = "DateTimePicker";
                    return true;
                }
            }

            return false;
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            // The id is generated first so that Id is set when it is passed to GenerateTag.
            GenerateId(output);
            var htmlAttributes = new Dictionary<string, object>();
            htmlAttributes["type"] = "text";
            if (Value.HasValue)
            {
                // Formatted with the current culture; with no Format, "g" gives the culture's
                // short date followed by its short time.
                htmlAttributes["value"] = Value.Value.ToString(Format.HasValue() ? Format : "g", System.Globalization.CultureInfo.CurrentCulture);
            }

            // The generated tag only supplies attributes; the output itself becomes a self-closing
            // input with no content, and the tag's attributes are merged into it.
            var tag = Generator.GenerateTag("input", ViewContext, Id, Name, htmlAttributes);
            output.TagName = "input";
            output.TagMode = TagMode.SelfClosing;
            output.Content.Clear();
            output.MergeAttributes(tag);
        }

        protected override string GetInitializationScript()
        {
            // The same Serialize output that TryAddAsEditor hands to an editor container is used
            // here for the widget script.
            return Initializer.Initialize(Selector, "DateTimePicker", Serialize());
        }

        protected override Dictionary<string, object> SerializeEvents()
        {
            var events = new Dictionary<string, object>();

            if (OnChange.HasValue())
            {
                events["change"] = CreateHandler(OnChange);
            }

            if (OnOpen.HasValue())
            {
                events["open"] = CreateHandler(OnOpen);
            }

            if (OnClose.HasValue())
            {
                events["close"] = CreateHandler(OnClose);
            }

            return events;
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            // Starts from the base settings, so the options below add to or overwrite what the
            // base class put in.
            var settings = base.SerializeSettings();

            // A child settings tag that serializes to an empty dictionary is left out, so an empty
            // month tag adds no month key.
            if (Month != null)
            {
                var month = Month.Serialize();
                if (month.Any())
                {
                    settings["month"] = month;
                }
            }

            if (Label != null)
            {
                var label = Label.Serialize();
                if (label.Any())
                {
                    settings["label"] = label;
                }
            }

            if (Messages != null)
            {
                var messages = Messages.Serialize();
                if (messages.Any())
                {
                    settings["messages"] = messages;
                }
            }

            if (Popup != null)
            {
                var popup = Popup.Serialize();
                if (popup.Any())
                {
                    settings["popup"] = popup;
                }
            }

            if (Animation != null)
            {
                var animation = Animation.Serialize();
                // An explicit enabled="false" wins over any other animation options and is written
                // as a bare false; otherwise the options are added only when there are any.
                if (Animation.Enabled == false)
                {
                    settings["animation"] = false;
                }
                else if (animation.Any())
                {
                    settings["animation"] = animation;
                }
            }

            if (Value.HasValue)
            {
                settings["value"] = Value;
            }

            if (Min.HasValue)
            {
                settings["min"] = Min;
            }

            if (Max.HasValue)
            {
                settings["max"] = Max;
            }

            if (Format.HasValue())
            {
                settings["format"] = Format;
            }

            if (Culture.HasValue())
            {
                settings["culture"] = Culture;
            }

            if (Start.HasValue)
            {
                settings["start"] = Start.Value.Serialize();
            }

            if (Depth.HasValue)
            {
                settings["depth"] = Depth.Value.Serialize();
            }

            if (Footer.HasValue())
            {
                settings["footer"] = Footer;
            }

            if (Enable.HasValue)
            {
                settings["enable"] = Enable;
            }

            if (Readonly.HasValue)
            {
                settings["readonly"] = Readonly;
            }

            if (DateInput.HasValue)
            {
                settings["dateInput"] = DateInput;
            }

            if (TimeFormat.HasValue())
            {
                settings["timeFormat"] = TimeFormat;
            }

            if (Interval.HasValue)
            {
                settings["interval"] = Interval;
            }

            if (Size.HasValue)
            {
                settings["size"] = Size.Value.Serialize();
            }

            if (Rounded.HasValue)
            {
                settings["rounded"] = Rounded.Value.Serialize();
            }

            if (FillMode.HasValue)
            {
                settings["fillMode"] = FillMode.Value.Serialize();
            }

            return settings;
        }
    }
}
