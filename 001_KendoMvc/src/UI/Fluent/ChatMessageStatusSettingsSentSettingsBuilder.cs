/*
 * Configures the sent message status, writing icon, text and CSS class straight onto its settings
 * object and returning this builder from every method so calls chain.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Represents the fluent API for configuring the ChatMessageStatusSettingsSentSettings.
    /// </summary>
    public class ChatMessageStatusSettingsSentSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// Belongs to the parent status settings. This builder never replaces it and only sets its
        /// properties.
        /// </summary>
        private readonly ChatMessageStatusSettingsSentSettings container;
    
        /// <summary>
        /// Initializes a new instance of the <see cref="ChatMessageStatusSettingsSentSettingsBuilder" /> class.
        /// </summary>
        /// <param name="settings">The configuration container settings.</param>
        public ChatMessageStatusSettingsSentSettingsBuilder(ChatMessageStatusSettingsSentSettings settings)
        {
            container = settings;
        }

        public ChatMessageStatusSettingsSentSettingsBuilder Icon(string icon) {
            container.Icon = icon;
            return this;
        }

        /// <summary>
        /// Runs the configurator now on the existing IconSettings object. Name and Variant set
        /// there are kept alongside any value passed to the string Icon overload.
        /// </summary>
        public ChatMessageStatusSettingsSentSettingsBuilder Icon(Action<ChatMessageStatusSentSettingsIconSettingsBuilder> configurator)
        {
            configurator(new ChatMessageStatusSentSettingsIconSettingsBuilder(container.IconSettings));
            return this;
        }

        public ChatMessageStatusSettingsSentSettingsBuilder Text(string value) {
            container.Text = value;
            return this;
        }

        public ChatMessageStatusSettingsSentSettingsBuilder CssClass(string value) {
            container.CssClass = value;
            return this;
        }
    }
}
