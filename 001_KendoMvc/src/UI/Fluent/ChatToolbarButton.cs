/*
 * Builds the list of custom chat toolbar buttons. The list factory appends a new settings object
 * for each Add and returns a per-button factory that sets its name, text, icon class and
 * attributes in place.
 */
using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    public class ChatToolbarButtonFactory
    {
        private ChatToolbarButtonSettings button;

        public ChatToolbarButtonFactory(ChatToolbarButtonSettings button)
        {
            this.button = button;
        }

        public ChatToolbarButtonFactory Name(string name)
        {
            button.Name = name;

            return this;
        }

        public ChatToolbarButtonFactory Text(string text)
        {
            button.Text = text;

            return this;
        }

        public ChatToolbarButtonFactory IconClass(string iconClass)
        {
            button.IconClass = iconClass;

            return this;
        }

        /// <summary>
        /// Stores the attribute object as given; nothing here reads or checks its members.
        /// </summary>
        public ChatToolbarButtonFactory Attr(object attr)
        {
            button.Attr = attr;

            return this;
        }
    }

    public class ChatToolbarButtonsFactory
    {
        private List<ChatToolbarButtonSettings> buttons;

        public ChatToolbarButtonsFactory(List<ChatToolbarButtonSettings> buttons)
        {
            this.buttons = buttons;
        }

        /// <summary>
        /// Sets Name at creation, so a later Name call on the returned factory overwrites it.
        /// Duplicate names are not rejected.
        /// </summary>
        public ChatToolbarButtonFactory Add(string name)
        {
            var button = new ChatToolbarButtonSettings { Name=name };
            buttons.Add(button);

            return new ChatToolbarButtonFactory(button);
        }

        /// <summary>
        /// Appends a button whose Name stays unset until Name is called on the returned factory.
        /// </summary>
        public ChatToolbarButtonFactory Add()
        {
            var button = new ChatToolbarButtonSettings();
            buttons.Add(button);

            return new ChatToolbarButtonFactory(button);
        }
    }
}
