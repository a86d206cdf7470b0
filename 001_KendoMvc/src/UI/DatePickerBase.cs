/*
 * Holds the settings shared by the date and date-time pickers and turns them into two outputs.
 * SerializeBase builds the client options dictionary, and derived pickers add their own keys
 * before handing it to the initializer. WriteHtml renders the text input that the client widget
 * attaches to. Both read the value through GetValue, so the rendered text and the serialized value
 * come from one source. Unset options are left out, and each derived class supplies the fallback
 * display format through DefaultFormat.
 */
namespace Kendo.Mvc.UI
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.Infrastructure;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;

    /// <summary>
    /// Base of the date and time pickers: the value bound to the Name, its range, format and
    /// culture, the popup animation and the input's look. The element is a text input holding
    /// the value formatted for the picker's culture.
    /// </summary>
    public abstract class DatePickerBase : WidgetBase, IPicker
    {
        protected DatePickerBase(ViewContext viewContext, IJavaScriptInitializer initializer, ViewDataDictionary viewData)
            : base(viewContext, initializer, viewData)
        {
            // Enabled starts true, so SerializeBase sends "enable" only when a caller turns it
            // off; the nullable settings stay null until set and are then left out.
            Enabled = true;
            // The nested settings objects are created here with private setters, so callers
            // configure them in place and SerializeBase reads them without null checks.
            Animation = new PopupAnimation();
            Label = new LabelSettings();
            ParseFormats = new List<string>();
            DateInputMessages = new DatePickerBaseMessagesDateInputSettings();
        }

        public DateTime? Value { get; set; }

        public DateTime? Min { get; set; }

        public DateTime? Max { get; set; }

        public string Format { get; set; }

        public string Culture { get; set; }

        public bool Enabled { get; set; }

        public bool? Readonly { get; set; }

        public IList<string> ParseFormats { get; set; }

        public PopupAnimation Animation { get; private set; }

        public LabelSettings Label { get; private set; }

        public bool? DateInput { get; set; }

        public DatePickerBaseMessagesDateInputSettings DateInputMessages { get; private set; }

        public string InputMode { get; set; }

        public string ComponentType { get; set; }

        public ComponentSize? Size { get; set; }

        public Rounded? Rounded { get; set; }

        public FillMode? FillMode { get; set; }

        public AdaptiveMode? AdaptiveMode { get; set; }

        public string AdaptiveTitle { get; set; }

        public string AdaptiveSubtitle { get; set; }

        /// <summary>
        /// The format the element's value is written in when none is set.
        /// </summary>
        protected abstract string DefaultFormat { get; }

        public CultureInfo CultureInfo
        {
            // An empty Culture falls back to the thread's current culture; a name .NET does not
            // recognise makes the CultureInfo constructor throw when WriteHtml formats a value.
            get { return Culture.HasValue() ? new CultureInfo(Culture) : CultureInfo.CurrentCulture; }
        }

        protected IDictionary<string, object> SerializeBase()
        {
            // Starts from a copy of the Events entries, so handlers and options share one
            // dictionary and an option key set below replaces an event entry of the same name.
            var json = new Dictionary<string, object>(Events);

            var value = this.GetValue<DateTime?>(Value);
            if (value.HasValue)
            {
                json["value"] = value;
            }

            if (Min.HasValue)
            {
                json["min"] = Min;
            }

            if (Max.HasValue)
            {
                json["max"] = Max;
            }

            if (Format.HasValue())
            {
                json["format"] = Format;
            }

            if (Culture.HasValue())
            {
                json["culture"] = Culture;
            }

            if (!Enabled)
            {
                json["enable"] = false;
            }

            if (Readonly.HasValue)
            {
                json["readonly"] = Readonly;
            }

            if (ParseFormats != null && ParseFormats.Any())
            {
                json["parseFormats"] = ParseFormats;
            }

            var animation = Animation.ToJson();
            // The "animation" entry of Animation.ToJson is lifted out, so the client gets the
            // animation object itself rather than a wrapper; with nothing configured, a disabled
            // animation sends false and an enabled one sends no key.
            if (animation.Any())
            {
                json["animation"] = animation["animation"];
            }
            else if (!Animation.Enabled)
            {
                json["animation"] = false;
            }

            var label = Label.ToJson();
            if (label.Any())
            {
                json["label"] = label;
            }

            if (DateInput.HasValue)
            {
                json["dateInput"] = DateInput;
            }

            var dateInputMessages = DateInputMessages.ToJson();
            if (dateInputMessages.Any())
            {
                // Placeholders are nested as messages.dateInput; DateTimePicker later carries this
                // entry into its own messages dictionary.
                json["messages"] = new Dictionary<string, object> { { "dateInput", dateInputMessages } };
            }

            if (InputMode.HasValue())
            {
                json["inputMode"] = InputMode;
            }

            if (ComponentType.HasValue())
            {
                json["componentType"] = ComponentType;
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

            if (AdaptiveMode.HasValue)
            {
                json["adaptiveMode"] = AdaptiveMode.Value.Serialize();
            }

            if (AdaptiveTitle.HasValue())
            {
                json["adaptiveTitle"] = AdaptiveTitle;
            }

            if (AdaptiveSubtitle.HasValue())
            {
                json["adaptiveSubtitle"] = AdaptiveSubtitle;
            }

            return json;
        }

        protected override void WriteHtml(TextWriter writer)
        {
            var value = this.GetValue<DateTime?>(Value);

            // The value is formatted with Format when set, else DefaultFormat, in CultureInfo;
            // with no value the attribute is omitted rather than written empty, and a failed
            // IsValid adds the input-validation-error class.
            new HtmlElement("input", TagRenderMode.SelfClosing)
                .Attributes(new { name = Name, id = Id, type = "text" })
                .ToggleAttribute("value", value.HasValue ? value.Value.ToString(Format.HasValue() ? Format : DefaultFormat, CultureInfo) : null, value.HasValue)
                .ToggleAttribute("disabled", "disabled", !Enabled)
                .Attributes(this.GetUnobtrusiveValidationAttributes())
                .Attributes(HtmlAttributes)
                .ToggleClass("input-validation-error", !this.IsValid())
                .WriteTo(writer);

            base.WriteHtml(writer);
        }
    }
}
