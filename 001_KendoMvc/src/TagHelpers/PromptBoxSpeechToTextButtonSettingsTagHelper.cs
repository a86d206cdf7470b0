/*
 * Builds the PromptBox speech-to-text button configuration from a speech-to-text-button element
 * and an optional nested icon element, and exposes it as a dictionary through Serialize. The
 * element stores itself as the enclosing PromptBoxTagHelper's SpeechToTextButton, and the icon
 * child stores itself on IconSettings. SerializeSettings writes the recognition options
 * (continuous mode, language, interim results, maximum alternatives) along with the button's
 * appearance, including only the values that were set.
 */
using Kendo.Mvc;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("speech-to-text-button", ParentTag = "kendo-promptbox", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("icon")]
    [SuppressTagRendering]
    public partial class PromptBoxSpeechToTextButtonSettingsTagHelper : TagHelperChildBase
    {
        public PromptBoxSpeechToTextButtonSettingsTagHelper() : base() {}

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(PromptBoxTagHelper);

            // No kendo-promptbox entry in context.Items means these settings are not attached to
            // any parent.
            if (context.Items.ContainsKey(parentType))
            {
                var parent = (context.Items[parentType] as PromptBoxTagHelper);

                parent.SpeechToTextButton = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public bool? Enabled { get; set; }
        public bool? Enable { get; set; }
        public bool? Continuous { get; set; }
        public String Lang { get; set; }
        public bool? InterimResults { get; set; }
        public double? MaxAlternatives { get; set; }
        public ButtonFillMode? FillMode { get; set; }
        [HtmlAttributeName("icon")]
         public String Icon { get; set; }
        /// <summary>
        /// Set only by a nested icon element, not from markup attributes.
        /// </summary>
        [HtmlAttributeNotBound]
        public PromptBoxSpeechToTextButtonIconSettingsTagHelper IconSettings { get; set; }
        public Rounded? Rounded { get; set; }
        public ComponentSize? Size { get; set; }
        public ThemeColor? ThemeColor { get; set; }
        /// <summary>
        /// Hides the base method via new. Each nullable option is written only when it has a value,
        /// so an element with no attributes serializes to an empty dictionary.
        /// </summary>
        internal new Dictionary<string, object> SerializeSettings() {
            var result = new Dictionary<string, object>();

            if (Enable != null) { result["enable"] = Enable; }
            if (Continuous != null) { result["continuous"] = Continuous; }
            if (Lang?.HasValue() == true) { result["lang"] = Lang; }
            if (InterimResults != null) { result["interimResults"] = InterimResults; }
            // Passed through exactly as given, with no rounding to a whole number and no range
            // check here.
            if (MaxAlternatives != null) { result["maxAlternatives"] = MaxAlternatives; }
            if (FillMode != null) { result["fillMode"] = FillMode.Serialize(); }
            // The icon attribute, when HasValue is true, takes precedence over a child icon
            // element. For example, icon="microphone" with a child named "mic" yields icon =
            // "microphone". A child dictionary with no keys is left out.
            if (Icon?.HasValue() == true) { result["icon"] = Icon; }
            else if (IconSettings != null) {
                var settings = IconSettings.Serialize();
                if (settings.Any())
                {
                    result["icon"] = settings;
                }
            }
            if (Rounded != null) { result["rounded"] = Rounded.Serialize(); }
            if (Size != null) { result["size"] = Size.Serialize(); }
            if (ThemeColor != null) { result["themeColor"] = ThemeColor.Serialize(); }
            return result;
        }
    }
}
