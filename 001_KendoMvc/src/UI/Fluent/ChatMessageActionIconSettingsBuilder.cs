/*
 * Sets the icon name and variant of a chat message action, writing each onto the wrapped
 * ChatMessageActionIconSettings and returning the builder; ChatMessageActionBuilder.Icon(Action)
 * creates it over that action's IconSettings.
 */
using System.Web;

namespace Kendo.Mvc.UI.Fluent
{
    public class ChatMessageActionIconSettingsBuilder : IHideObjectMembers
    {
        private readonly ChatMessageActionIconSettings container;

        public ChatMessageActionIconSettingsBuilder(ChatMessageActionIconSettings settings)
        {
            container = settings;
        }

        [System.ComponentModel.Description("")]
        public ChatMessageActionIconSettingsBuilder Name(string value)
        {
            container.Name = value;

            return this;
        }

        [System.ComponentModel.Description("")]
        public ChatMessageActionIconSettingsBuilder Variant(IconVariant value)
        {
            container.Variant = value;

            return this;
        }
    }
}
