/*
 * Configures the seen message status by assigning icon, text and CSS class to the settings object
 * it was constructed with. Each call returns the same builder.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Represents the fluent API for configuring the ChatMessageStatusSettingsSeenSettings.
    /// </summary>
    public class ChatMessageStatusSettingsSeenSettingsBuilder : IHideObjectMembers
    {
        private readonly ChatMessageStatusSettingsSeenSettings container;
    
        /// <summary>
        /// Initializes a new instance of the <see cref="ChatMessageStatusSettingsSeenSettingsBuilder" /> class.
        /// </summary>
        /// <param name="settings">The configuration container settings.</param>
        public ChatMessageStatusSettingsSeenSettingsBuilder(ChatMessageStatusSettingsSeenSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Assigns the icon name string only. Richer icon options go through the overload below,
        /// which targets IconSettings instead.
        /// </summary>
        public ChatMessageStatusSettingsSeenSettingsBuilder Icon(string icon) {
            container.Icon = icon;
            return this;
        }

        /// <summary>
        /// The configurator runs immediately against the container's own IconSettings, so its
        /// changes land there without any further call.
        /// </summary>
        public ChatMessageStatusSettingsSeenSettingsBuilder Icon(Action<ChatMessageStatusSeenSettingsIconSettingsBuilder> configurator)
        {
            configurator(new ChatMessageStatusSeenSettingsIconSettingsBuilder(container.IconSettings));
            return this;
        }

        public ChatMessageStatusSettingsSeenSettingsBuilder Text(string value) {
            container.Text = value;
            return this;
        }

        /// <summary>
        /// Stored unchanged; a later call replaces the earlier class name.
        /// </summary>
        public ChatMessageStatusSettingsSeenSettingsBuilder CssClass(string value) {
            container.CssClass = value;
            return this;
        }
    }
}
