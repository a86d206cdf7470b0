/*
 * Renders a button with data-role "speechtotextbutton" and a script that initializes a
 * SpeechToTextButton on Selector. ProcessAsync awaits the child content before base processing, so
 * the icon and stop-icon child tags have run first. IconSettings and StopIconSettings are not
 * bound from attributes. SerializeSettings writes only the options that are set, converting the
 * enum options with Serialize(). When an icon child tag yields any settings, they replace the
 * plain icon string. SerializeEvents maps five On* attributes to event names.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI;
    using Microsoft.AspNetCore.Razor.TagHelpers;
    using Kendo.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.TagHelpers;

    /// <summary>
    /// Represents the &lt;kendo-speechtotextbutton&gt; tag helper.
    /// </summary>
    [HtmlTargetElement("kendo-speechtotextbutton")]
    [RestrictChildren("icon", "stop-icon")]
    public class SpeechToTextButtonTagHelper : TagHelperBase
    {
        public SpeechToTextButtonTagHelper(IKendoHtmlGenerator generator) : base(generator)
        {
        }

        public bool? Enable { get; set; }

        public string Icon { get; set; }

        /// <summary>
        /// Not bound from markup attributes; stays null unless assigned elsewhere, in which case
        /// only Icon can supply "icon".
        /// </summary>
        [HtmlAttributeNotBound]
        public SpeechToTextButtonIconSettingsTagHelper IconSettings { get; set; }

        public string StopIcon { get; set; }

        [HtmlAttributeNotBound]
        public SpeechToTextButtonStopIconSettingsTagHelper StopIconSettings { get; set; }

        public string Lang { get; set; }

        public bool? Continuous { get; set; }

        public bool? InterimResults { get; set; }

        /// <summary>
        /// A double, so it is written as a number even though it counts alternatives.
        /// </summary>
        public double? MaxAlternatives { get; set; }

        public IntegrationMode? IntegrationMode { get; set; }

        public ComponentSize? Size { get; set; }

        public Rounded? Rounded { get; set; }

        public ButtonFillMode? FillMode { get; set; }

        public ThemeColor? ThemeColor { get; set; }

        public string OnStart { get; set; }

        public string OnEnd { get; set; }

        public string OnResult { get; set; }

        public string OnError { get; set; }

        public string OnClick { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The child tags hand themselves to this tag while the content renders.
            await output.GetChildContentAsync();

            await base.ProcessAsync(context, output);
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            GenerateId(output);

            // The generated button carries Id, Name and the data-role attribute.
            var tag = Generator.GenerateTag("button", ViewContext, Id, Name, new Dictionary<string, object> { ["data-role"] = "speechtotextbutton" });

            output.TagName = "button";
            // Written with both start and end tags so the button element is closed properly.
            output.TagMode = TagMode.StartTagAndEndTag;
            // Merges the generated attributes into the tag's output attributes.
            output.MergeAttributes(tag);
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "SpeechToTextButton", Serialize());
        }

        protected override Dictionary<string, object> SerializeEvents()
        {
            // Only handlers that are set get a key; with none the result is empty.
            var events = new Dictionary<string, object>();

            if (OnStart.HasValue())
            {
                events["start"] = CreateHandler(OnStart);
            }

            if (OnEnd.HasValue())
            {
                events["end"] = CreateHandler(OnEnd);
            }

            if (OnResult.HasValue())
            {
                events["result"] = CreateHandler(OnResult);
            }

            if (OnError.HasValue())
            {
                events["error"] = CreateHandler(OnError);
            }

            if (OnClick.HasValue())
            {
                events["click"] = CreateHandler(OnClick);
            }

            return events;
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            // Starts from the base settings; a key set below replaces a base entry with the same
            // name.
            var settings = base.SerializeSettings();

            if (Enable.HasValue)
            {
                settings["enable"] = Enable;
            }

            if (Icon.HasValue())
            {
                settings["icon"] = Icon;
            }

            // Example: icon="mic" together with an icon child that serializes to one entry writes
            // that dictionary under "icon", not "mic". If the child serializes to nothing, "mic"
            // stays.
            if (IconSettings != null)
            {
                var iconSettings = IconSettings.Serialize();
                if (iconSettings.Any())
                {
                    settings["icon"] = iconSettings;
                }
            }

            if (StopIcon.HasValue())
            {
                settings["stopIcon"] = StopIcon;
            }

            // Same rule as for the icon: non-empty stop-icon child settings replace the StopIcon
            // string under "stopIcon".
            if (StopIconSettings != null)
            {
                var stopIconSettings = StopIconSettings.Serialize();
                if (stopIconSettings.Any())
                {
                    settings["stopIcon"] = stopIconSettings;
                }
            }

            if (Lang.HasValue())
            {
                settings["lang"] = Lang;
            }

            if (Continuous.HasValue)
            {
                settings["continuous"] = Continuous;
            }

            if (InterimResults.HasValue)
            {
                settings["interimResults"] = InterimResults;
            }

            if (MaxAlternatives.HasValue)
            {
                settings["maxAlternatives"] = MaxAlternatives;
            }

            if (IntegrationMode.HasValue)
            {
                // Each enum option is converted with its Serialize() extension before being
                // written.
                settings["integrationMode"] = IntegrationMode.Value.Serialize();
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

            if (ThemeColor.HasValue)
            {
                settings["themeColor"] = ThemeColor.Value.Serialize();
            }

            return settings;
        }
    }
}
