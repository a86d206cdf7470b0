/*
 * Fluent builder that fills in a single ChatFileAction: each method writes one property onto the
 * object handed to the constructor and returns the same builder, so calls can chain.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    public class ChatFileActionBuilder : IHideObjectMembers
    {
        private readonly ChatFileAction container;

        public ChatFileActionBuilder(ChatFileAction settings)
        {
            container = settings;
        }

        public ChatFileActionBuilder Icon(string icon)
        {
            container.Icon = icon;

            return this;
        }

        /// <summary>
        /// Runs the configurator at once on IconSettings, which must already hold an instance; it
        /// sets a different property than Icon(string), so both can be set together.
        /// </summary>
        public ChatFileActionBuilder Icon(Action<ChatFileActionIconSettingsBuilder> configurator)
        {
            configurator(new ChatFileActionIconSettingsBuilder(container.IconSettings));

            return this;
        }

        [System.ComponentModel.Description("")]
        public ChatFileActionBuilder Name(string value)
        {
            container.Name = value;

            return this;
        }

        [System.ComponentModel.Description("")]
        public ChatFileActionBuilder Text(string value)
        {
            container.Text = value;

            return this;
        }
    }
}
