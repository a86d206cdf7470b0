/*
 * Fills in one ChatMessageAction, such as the one ChatMessageActionFactory.Add appends to the
 * action list before returning this builder; every setter writes to that instance and returns the
 * builder.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    public class ChatMessageActionBuilder : IHideObjectMembers
    {
        private readonly ChatMessageAction container;

        public ChatMessageActionBuilder(ChatMessageAction settings)
        {
            container = settings;
        }

        public ChatMessageActionBuilder Icon(string icon)
        {
            container.Icon = icon;

            return this;
        }

        /// <summary>
        /// Configures IconSettings in place, separately from the Icon string set by the other
        /// overload; IconSettings must already hold an instance.
        /// </summary>
        public ChatMessageActionBuilder Icon(Action<ChatMessageActionIconSettingsBuilder> configurator)
        {
            configurator(new ChatMessageActionIconSettingsBuilder(container.IconSettings));

            return this;
        }

        [System.ComponentModel.Description("")]
        public ChatMessageActionBuilder Name(string value)
        {
            container.Name = value;

            return this;
        }

        [System.ComponentModel.Description("")]
        public ChatMessageActionBuilder Text(string value)
        {
            container.Text = value;

            return this;
        }
    }
}
