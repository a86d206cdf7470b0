/*
 * Configures how the delivered message status looks by writing icon, text and CSS class values
 * onto one shared settings object, returning the same builder from each call so options chain.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Represents the fluent API for configuring the ChatMessageStatusSettingsDeliveredSettings.
    /// </summary>
    public class ChatMessageStatusSettingsDeliveredSettingsBuilder : IHideObjectMembers
    {
        private readonly ChatMessageStatusSettingsDeliveredSettings container;
    
        /// <summary>
        /// Initializes a new instance of the <see cref="ChatMessageStatusSettingsDeliveredSettingsBuilder" /> class.
        /// </summary>
        /// <param name="settings">The configuration container settings.</param>
        public ChatMessageStatusSettingsDeliveredSettingsBuilder(ChatMessageStatusSettingsDeliveredSettings settings)
        {
            container = settings;
        }

        public ChatMessageStatusSettingsDeliveredSettingsBuilder Icon(string icon) {
            container.Icon = icon;
            return this;
        }

        /// <summary>
        /// Wraps the existing IconSettings object and runs the configurator at once. The string
        /// Icon overload sets a different property, so it does not clear what this one configures.
        /// </summary>
        public ChatMessageStatusSettingsDeliveredSettingsBuilder Icon(Action<ChatMessageStatusDeliveredSettingsIconSettingsBuilder> configurator)
        {
            configurator(new ChatMessageStatusDeliveredSettingsIconSettingsBuilder(container.IconSettings));
            return this;
        }

        public ChatMessageStatusSettingsDeliveredSettingsBuilder Text(string value) {
            container.Text = value;
            return this;
        }

        /// <summary>
        /// The class name is stored as given, with no trimming or validation, and a repeated call
        /// replaces it.
        /// </summary>
        public ChatMessageStatusSettingsDeliveredSettingsBuilder CssClass(string value) {
            container.CssClass = value;
            return this;
        }
    }
}
