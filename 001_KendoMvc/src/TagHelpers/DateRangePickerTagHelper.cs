/*
 * The DateRangePicker tag runs its child tags first, so month and messages children can set Month
 * and Messages, then renders a div and a DateRangePicker script. Unlike the date picker it has no
 * value and no form-item editor mode. Besides min, max, format and culture it writes StartField
 * and EndField, and every setting is written only when set.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.Rendering;
    using Kendo.Mvc.UI;
    using Microsoft.AspNetCore.Mvc.TagHelpers;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// The &lt;kendo-daterangepicker&gt; tag: a div and its DateRangePicker script.
    /// </summary>
    [HtmlTargetElement("kendo-daterangepicker")]
    public class DateRangePickerTagHelper : TagHelperBase
    {
        public DateRangePickerTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        [HtmlAttributeNotBound]
        public DateRangePickerMonthSettingsTagHelper Month { get; set; }

        [HtmlAttributeNotBound]
        public DateRangePickerMessagesSettingsTagHelper Messages { get; set; }

        public DateTime? Min { get; set; }

        public DateTime? Max { get; set; }

        public string Format { get; set; }

        public string Culture { get; set; }

        public string StartField { get; set; }

        public string EndField { get; set; }

        public ComponentSize? Size { get; set; }

        public Rounded? Rounded { get; set; }

        public FillMode? FillMode { get; set; }

        public string OnChange { get; set; }

        public string OnOpen { get; set; }

        public string OnClose { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The child tags hand themselves over before the settings are serialized.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            GenerateId(output);
            var htmlAttributes = new Dictionary<string, object>();
            // No extra attributes are passed, so the div gets only what GenerateTag derives from
            // the id and name. MergeAttributes keeps any attribute already written on the tag.
            var tag = Generator.GenerateTag("div", ViewContext, Id, Name, htmlAttributes);
            output.TagName = "div";
            // Unlike the date picker, the content is not cleared here.
            output.TagMode = TagMode.StartTagAndEndTag;
            output.MergeAttributes(tag);
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "DateRangePicker", Serialize());
        }

        protected override Dictionary<string, object> SerializeEvents()
        {
            // A fresh dictionary, not the base events; each handler is added only when its name is
            // non-empty.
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
            // The base settings come first, and each key below replaces a base key of the same
            // name.
            var settings = base.SerializeSettings();

            if (Month != null)
            {
                var month = Month.Serialize();
                if (month.Any())
                {
                    settings["month"] = month;
                }
            }

            if (Messages != null)
            {
                // A messages tag with nothing set serializes empty and adds no messages key.
                var messages = Messages.Serialize();
                if (messages.Any())
                {
                    settings["messages"] = messages;
                }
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

            if (StartField.HasValue())
            {
                // Both field names are written only when non-empty, so either can be set alone.
                settings["startField"] = StartField;
            }

            if (EndField.HasValue())
            {
                settings["endField"] = EndField;
            }

            if (Size.HasValue)
            {
                // Size, Rounded and FillMode go through their Serialize extension instead of being
                // stored as enum values.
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
