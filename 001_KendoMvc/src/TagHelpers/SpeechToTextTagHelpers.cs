#pragma warning disable 1591
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.ComponentModel.DataAnnotations;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The tag helper for configuring the SpeechToTextButton icon settings.
    /// </summary>
    [HtmlTargetElement("icon", ParentTag = "kendo-speechtotextbutton", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class SpeechToTextButtonIconSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SpeechToTextButtonIconSettingsTagHelper" /> class.
        /// </summary>
        public SpeechToTextButtonIconSettingsTagHelper() { }

        /// <summary>
        /// A string for the name of the Kendo UI Icon to render within the button. The name should be a valid Kendo UI Icons class name.<br /> For example: 'keyboard-voice'.<br />
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Specifies the available representations of a Kendo UI Icon.
        /// </summary>
        public IconVariant? Variant { get; set; }

        /// <inheritdoc />
        public override void Init(TagHelperContext context)
        {
            // Registration into the context comes before the base Init so the base sees this
            // instance already added.
            AddSelfToContext(context);

            base.Init(context);
        }

        /// <inheritdoc />
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Child content is awaited before the base processing so any nested helpers register
            // themselves first; this element renders no markup of its own.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        /// <inheritdoc />
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var type = typeof(SpeechToTextButtonTagHelper);

            // Only a tag nested inside a registered SpeechToTextButtonTagHelper is attached;
            // elsewhere the settings are silently dropped and nothing is thrown.
            if (context.Items.ContainsKey(type))
            {
                (context.Items[type] as SpeechToTextButtonTagHelper).IconSettings = this;
            }
        }

        public Dictionary<string, object> Serialize() => SerializeSettings();

        internal Dictionary<string, object> SerializeSettings()
        {
            // An empty dictionary is returned when neither property is set, so the parent can tell
            // that no icon options were given.
            var settings = new Dictionary<string, object>();

            // A null, empty or otherwise value-less name is left out entirely rather than sent as
            // an empty entry, so the client-side default icon stays in effect.
            if (Name?.HasValue() == true)
            {
                settings["name"] = Name;
            }
            // The variant key is written only when a value was chosen, never as null.
            if (Variant.HasValue)
            {
                settings["variant"] = Variant.Serialize();
            }

            return settings;
        }
    }

    /// <summary>
    /// The tag helper for configuring the SpeechToTextButton stop-icon settings.
    /// </summary>
    [HtmlTargetElement("stop-icon", ParentTag = "kendo-speechtotextbutton", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class SpeechToTextButtonStopIconSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SpeechToTextButtonStopIconSettingsTagHelper" /> class.
        /// </summary>
        public SpeechToTextButtonStopIconSettingsTagHelper() { }

        /// <summary>
        /// A string for the name of the Kendo UI Icon to render while recording. The name should be a valid Kendo UI Icons class name.<br /> For example: 'stop'.<br />
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Specifies the available representations of a Kendo UI Icon.<br />
        /// </summary>
        public IconVariant? Variant { get; set; }

        /// <inheritdoc />
        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);

            base.Init(context);
        }

        /// <inheritdoc />
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        /// <inheritdoc />
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var type = typeof(SpeechToTextButtonTagHelper);

            // Same rule as the icon helper: without an enclosing button in the context the
            // stop-icon settings are not attached.
            if (context.Items.ContainsKey(type))
            {
                (context.Items[type] as SpeechToTextButtonTagHelper).StopIconSettings = this;
            }
        }

        public Dictionary<string, object> Serialize() => SerializeSettings();

        /// <summary>
        /// Mirrors the icon serializer key for key, so both icons reach the client script in the
        /// same shape.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            if (Name?.HasValue() == true)
            {
                settings["name"] = Name;
            }
            if (Variant.HasValue)
            {
                settings["variant"] = Variant.Serialize();
            }

            return settings;
        }
    }
}
