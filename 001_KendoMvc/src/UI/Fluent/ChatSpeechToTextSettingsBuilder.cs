/*
 * Configures the chat's speech-to-text button: recognition options such as language, continuous
 * mode, interim results and alternative count, plus icon and button appearance. Every method
 * assigns one property on the shared settings object, or edits its IconSettings through a nested
 * builder, and returns this builder for chaining.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Represents the fluent API for configuring the ChatSpeechToTextSettings.
    /// </summary>
    public class ChatSpeechToTextSettingsBuilder : IHideObjectMembers
    {
        private readonly ChatSpeechToTextSettings container;
    
        /// <summary>
        /// Initializes a new instance of the <see cref="ChatSpeechToTextSettingsBuilder" /> class.
        /// </summary>
        /// <param name="settings">The configuration container settings.</param>
        public ChatSpeechToTextSettingsBuilder(ChatSpeechToTextSettings settings)
        {
            container = settings;
        }

        public ChatSpeechToTextSettingsBuilder Enable(bool value) {
            container.Enable = value;
            return this;
        }

        public ChatSpeechToTextSettingsBuilder Lang(string value) {
            container.Lang = value;
            return this;
        }

        public ChatSpeechToTextSettingsBuilder Continuous(bool value) {
            container.Continuous = value;
            return this;
        }

        public ChatSpeechToTextSettingsBuilder InterimResults(bool value) {
            container.InterimResults = value;
            return this;
        }

        /// <summary>
        /// Takes a double and stores it unchanged, with no rounding or range check. A value such as
        /// 2.5 or 0 is kept as is.
        /// </summary>
        public ChatSpeechToTextSettingsBuilder MaxAlternatives(double value) {
            container.MaxAlternatives = value;
            return this;
        }

        public ChatSpeechToTextSettingsBuilder Icon(string icon) {
            container.Icon = icon;
            return this;
        }

        /// <summary>
        /// Runs the configurator immediately on the existing IconSettings object. The string Icon
        /// overload above sets a different property, so both may be set at once.
        /// </summary>
        public ChatSpeechToTextSettingsBuilder Icon(Action<ChatSpeechToTextIconSettingsBuilder> configurator)
        {
            configurator(new ChatSpeechToTextIconSettingsBuilder(container.IconSettings));
            return this;
        }

        /// <summary>
        /// The appearance setters below store enum values only. They do not depend on Enable, so
        /// they are kept even when Enable is false.
        /// </summary>
        public ChatSpeechToTextSettingsBuilder FillMode(ButtonFillMode value) {
            container.FillMode = value;
            return this;
        }

        public ChatSpeechToTextSettingsBuilder Rounded(Rounded value) {
            container.Rounded = value;
            return this;
        }

        public ChatSpeechToTextSettingsBuilder Size(ComponentSize value) {
            container.Size = value;
            return this;
        }

        public ChatSpeechToTextSettingsBuilder ThemeColor(ThemeColor value) {
            container.ThemeColor = value;
            return this;
        }
    }
}
