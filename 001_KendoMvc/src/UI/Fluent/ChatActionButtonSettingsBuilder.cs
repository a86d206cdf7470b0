/*
 * Holds the Chat's action button settings and fills them through chained setters. Each method
 * overwrites one property on the settings object supplied to the constructor and returns this
 * builder. The normal and loading states each keep their own icon and text.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent API for configuring the action (send) button of the Chat.
    /// </summary>
    public class ChatActionButtonSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// This is set once in the constructor and never replaced, so every call on this builder
        /// edits the same settings instance.
        /// </summary>
        private readonly ChatActionButtonSettings container;

        public ChatActionButtonSettingsBuilder(ChatActionButtonSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// The icon name is stored unchecked, and a null or empty string is passed through
        /// unchanged.
        /// </summary>
        public ChatActionButtonSettingsBuilder Icon(string icon)
        {
            container.Icon = icon;
            return this;
        }

        public ChatActionButtonSettingsBuilder Text(string value)
        {
            container.Text = value;
            return this;
        }

        /// <summary>
        /// Setting the loading icon does not touch Icon, and setting Icon does not touch this, so
        /// the two are configured independently.
        /// </summary>
        public ChatActionButtonSettingsBuilder LoadingIcon(string loadingIcon)
        {
            container.LoadingIcon = loadingIcon;
            return this;
        }

        /// <summary>
        /// The same applies to text: LoadingText and Text are separate properties, and setting one
        /// leaves the other as it was.
        /// </summary>
        public ChatActionButtonSettingsBuilder LoadingText(string value)
        {
            container.LoadingText = value;
            return this;
        }

        public ChatActionButtonSettingsBuilder FillMode(ButtonFillMode value)
        {
            container.FillMode = value;
            return this;
        }

        public ChatActionButtonSettingsBuilder Rounded(Rounded value)
        {
            container.Rounded = value;
            return this;
        }

        public ChatActionButtonSettingsBuilder Size(ComponentSize value)
        {
            container.Size = value;
            return this;
        }

        public ChatActionButtonSettingsBuilder ThemeColor(ThemeColor value)
        {
            container.ThemeColor = value;
            return this;
        }
    }
}
