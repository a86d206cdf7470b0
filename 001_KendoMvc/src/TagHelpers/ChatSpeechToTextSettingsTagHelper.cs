namespace Kendo.Mvc.TagHelpers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Kendo.Mvc;
    using Microsoft.AspNetCore.Razor.TagHelpers;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI;

    /// <summary>
    /// Represents the &lt;kendo-chat&gt; "speech-to-text" Tag Helper.
    /// Target element is HTML &lt;speech-to-text&gt;.
    /// </summary>
    [HtmlTargetElement("speech-to-text", ParentTag = "kendo-chat", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("icon")]
    [SuppressTagRendering]
    public class ChatSpeechToTextSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Create a new instance of <see cref="ChatSpeechToTextSettingsTagHelper"/>
        /// </summary>
        public ChatSpeechToTextSettingsTagHelper()
        {
        }

        /// <inheritdoc />
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The base processing handles the children and the attachment to the chat.
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // Keyed by the chat tag helper type, which is where the chat element placed itself in
            // the context items.
            var parentType = typeof(ChatTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                ((ChatTagHelper)context.Items[parentType]).SpeechToText = this;
            }
        }

        /// <summary>
        /// Serializes the settings into a dictionary which can be written as a JSON object.
        /// </summary>
        public Dictionary<string, object> Serialize() => SerializeSettings();

        /// <summary>
        /// Sets a value indicating whether the Speech-to-Text feature is activated.
        /// </summary>
        public bool? Enabled { get; set; }

        /// <summary>
        /// Sets a value indicating whether the Speech-to-Text feature is activated.
        /// </summary>
        public bool? Enable { get; set; }

        /// <summary>
        /// Defines the language to be recognized.
        /// </summary>
        public string Lang { get; set; }

        /// <summary>
        /// Controls how speech is captured.
        /// </summary>
        public bool? Continuous { get; set; }

        /// <summary>
        /// Determines whether to return intermediate results.
        /// </summary>
        public bool? InterimResults { get; set; }

        /// <summary>
        /// Maximum number of alternative recognition results (default is 1).
        /// </summary>
        public double? MaxAlternatives { get; set; }

        /// <summary>
        /// Sets the Speech-to-Text icon. Can be used instead of the &lt;icon&gt; configuration.
        /// </summary>
        [HtmlAttributeName("icon")]
        public string Icon { get; set; }

        /// <summary>
        /// An alternative way to provide configuration for the Speech-to-Text icon.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChatSpeechToTextIconSettingsTagHelper IconSettings { get; set; }

        /// <summary>
        /// Sets the `fillMode` of the Speech-to-Text button.
        /// </summary>
        public ButtonFillMode? FillMode { get; set; }

        /// <summary>
        /// Sets the `rounded` of the Speech-to-Text button.
        /// </summary>
        public Rounded? Rounded { get; set; }

        /// <summary>
        /// Sets the `size` of the Speech-to-Text button.
        /// </summary>
        public ComponentSize? Size { get; set; }

        /// <summary>
        /// Sets the `themeColor` of the Speech-to-Text button.
        /// </summary>
        public ThemeColor? ThemeColor { get; set; }

        /// <summary>
        /// Builds the client options from the attributes that were set. For example, enable "true",
        /// lang "en-US" and max-alternatives "3" give three entries, and everything else is
        /// omitted.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            Dictionary<string, object> settings = new Dictionary<string, object>();

            // Only Enable is written to the "enable" option.
            if (Enable.HasValue)
            {
                settings["enable"] = Enable;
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
            // Written as a double, so an attribute value of 3 appears as the number 3.
            if (MaxAlternatives.HasValue)
            {
                settings["maxAlternatives"] = MaxAlternatives;
            }
            // The icon attribute takes precedence; a nested icon element is consulted only when
            // the attribute is empty.
            if (Icon.HasValue())
            {
                settings["icon"] = Icon;
            }
            else if (IconSettings != null)
            {
                var iconSettings = IconSettings.Serialize();
                // An icon element with no settings is skipped so that an empty object never
                // overrides the widget's default icon.
                if (iconSettings.Any())
                {
                    settings["icon"] = iconSettings;
                }
            }
            // The appearance enums are converted through Serialize, rather than written as the raw
            // enum value.
            if (FillMode.HasValue)
            {
                settings["fillMode"] = FillMode.Serialize();
            }
            if (Rounded.HasValue)
            {
                settings["rounded"] = Rounded.Serialize();
            }
            if (Size.HasValue)
            {
                settings["size"] = Size.Serialize();
            }
            if (ThemeColor.HasValue)
            {
                settings["themeColor"] = ThemeColor.Serialize();
            }

            return settings;
        }
    }
}
