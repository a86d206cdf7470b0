/*
 * Configures the failed message status. Icon, text and CSS class are written directly onto the
 * settings object held by the parent status builder, and every method returns this builder for
 * chaining.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Represents the fluent API for configuring the ChatMessageStatusSettingsFailedSettings.
    /// </summary>
    public class ChatMessageStatusSettingsFailedSettingsBuilder : IHideObjectMembers
    {
        private readonly ChatMessageStatusSettingsFailedSettings container;
    
        /// <summary>
        /// Initializes a new instance of the <see cref="ChatMessageStatusSettingsFailedSettingsBuilder" /> class.
        /// </summary>
        /// <param name="settings">The configuration container settings.</param>
        public ChatMessageStatusSettingsFailedSettingsBuilder(ChatMessageStatusSettingsFailedSettings settings)
        {
            container = settings;
        }

        public ChatMessageStatusSettingsFailedSettingsBuilder Icon(string icon) {
            container.Icon = icon;
            return this;
        }

        /// <summary>
        /// Edits the existing IconSettings in place through a nested builder, which runs before
        /// this method returns. It is independent of the Icon property set by the string overload.
        /// </summary>
        public ChatMessageStatusSettingsFailedSettingsBuilder Icon(Action<ChatMessageStatusFailedSettingsIconSettingsBuilder> configurator)
        {
            configurator(new ChatMessageStatusFailedSettingsIconSettingsBuilder(container.IconSettings));
            return this;
        }

        /// <summary>
        /// Repeated calls overwrite, so only the last text is kept.
        /// </summary>
        public ChatMessageStatusSettingsFailedSettingsBuilder Text(string value) {
            container.Text = value;
            return this;
        }

        public ChatMessageStatusSettingsFailedSettingsBuilder CssClass(string value) {
            container.CssClass = value;
            return this;
        }
    }
}
