/*
 * Groups the four message status settings (sent, delivered, seen and failed) under one object and
 * hands each to its own builder. Each method wraps the matching existing sub-object, runs the
 * configurator at once and returns this builder. The four can therefore be configured in any
 * order, and a status left unconfigured keeps whatever values it already had.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Represents the fluent API for configuring the ChatMessageStatusSettingsSettings.
    /// </summary>
    public class ChatMessageStatusSettingsSettingsBuilder : IHideObjectMembers
    {
        private readonly ChatMessageStatusSettingsSettings container;
    
        /// <summary>
        /// Initializes a new instance of the <see cref="ChatMessageStatusSettingsSettingsBuilder" /> class.
        /// </summary>
        /// <param name="settings">The configuration container settings.</param>
        public ChatMessageStatusSettingsSettingsBuilder(ChatMessageStatusSettingsSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Calling Sent twice edits the same sub-object again. Later values overwrite earlier ones
        /// property by property, and properties that are not touched stay as they were.
        /// </summary>
        public ChatMessageStatusSettingsSettingsBuilder Sent(Action<ChatMessageStatusSettingsSentSettingsBuilder> configurator)
        {
            configurator(new ChatMessageStatusSettingsSentSettingsBuilder(container.Sent));
            return this;
        }

        public ChatMessageStatusSettingsSettingsBuilder Delivered(Action<ChatMessageStatusSettingsDeliveredSettingsBuilder> configurator)
        {
            configurator(new ChatMessageStatusSettingsDeliveredSettingsBuilder(container.Delivered));
            return this;
        }

        public ChatMessageStatusSettingsSettingsBuilder Seen(Action<ChatMessageStatusSettingsSeenSettingsBuilder> configurator)
        {
            configurator(new ChatMessageStatusSettingsSeenSettingsBuilder(container.Seen));
            return this;
        }

        public ChatMessageStatusSettingsSettingsBuilder Failed(Action<ChatMessageStatusSettingsFailedSettingsBuilder> configurator)
        {
            configurator(new ChatMessageStatusSettingsFailedSettingsBuilder(container.Failed));
            return this;
        }
    }
}
