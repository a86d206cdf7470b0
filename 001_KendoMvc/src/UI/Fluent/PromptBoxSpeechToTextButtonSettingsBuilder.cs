/*
 * Configures the speech-to-text button of a PromptBox. Recognition options (continuous, language,
 * interim results and alternatives) and button styling are written into the settings object given
 * to the constructor. An Icon delegate overload opens a nested builder on its IconSettings child.
 * Each method returns the builder for chaining.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using Microsoft.AspNetCore.Mvc.Rendering;
    using System.IO;

    public class PromptBoxSpeechToTextButtonSettingsBuilder : IHideObjectMembers
    {
        private readonly PromptBoxSpeechToTextButtonSettings container;

        public PromptBoxSpeechToTextButtonSettingsBuilder(PromptBoxSpeechToTextButtonSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Writes Enable on these settings, which is separate from the Enabled flag that
        /// PromptBoxBuilder.SpeechToTextButton sets.
        /// </summary>
        public PromptBoxSpeechToTextButtonSettingsBuilder Enable(bool value)
        {
            container.Enable = value;

            return this;
        }

        public PromptBoxSpeechToTextButtonSettingsBuilder Continuous(bool value)
        {
            container.Continuous = value;

            return this;
        }

        /// <summary>
        /// The language string is stored unchanged; no format check happens here.
        /// </summary>
        public PromptBoxSpeechToTextButtonSettingsBuilder Lang(string value)
        {
            container.Lang = value;

            return this;
        }

        public PromptBoxSpeechToTextButtonSettingsBuilder InterimResults(bool value)
        {
            container.InterimResults = value;

            return this;
        }

        /// <summary>
        /// Takes a double and stores it unchanged, so 2.5 stays 2.5 here, with no rounding or range
        /// check.
        /// </summary>
        public PromptBoxSpeechToTextButtonSettingsBuilder MaxAlternatives(double value)
        {
            container.MaxAlternatives = value;

            return this;
        }

        public PromptBoxSpeechToTextButtonSettingsBuilder FillMode(ButtonFillMode value)
        {
            container.FillMode = value;

            return this;
        }
        public PromptBoxSpeechToTextButtonSettingsBuilder Icon(string icon)
        {
            container.Icon = icon;

            return this;
        }

        /// <summary>
        /// Runs the configurator immediately on container.IconSettings; the string Icon overload
        /// writes a different property, Icon.
        /// </summary>
        public PromptBoxSpeechToTextButtonSettingsBuilder Icon(System.Action<PromptBoxSpeechToTextButtonIconSettingsBuilder> configurator)
        {
            configurator(new PromptBoxSpeechToTextButtonIconSettingsBuilder(container.IconSettings));

            return this;
        }

        public PromptBoxSpeechToTextButtonSettingsBuilder Rounded(Rounded value)
        {
            container.Rounded = value;

            return this;
        }

        public PromptBoxSpeechToTextButtonSettingsBuilder Size(ComponentSize value)
        {
            container.Size = value;

            return this;
        }

        public PromptBoxSpeechToTextButtonSettingsBuilder ThemeColor(ThemeColor value)
        {
            container.ThemeColor = value;

            return this;
        }
    }
}
