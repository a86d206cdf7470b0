namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent interface for configuring the Switch messages.
    /// </summary>
    public class SwitchMessagesSettingsBuilder : IHideObjectMembers
    {
        private readonly SwitchMessagesSettings container;

        public SwitchMessagesSettingsBuilder(SwitchMessagesSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// The label shown when the Switch is checked.
        /// </summary>
        public SwitchMessagesSettingsBuilder Checked(string value)
        {
            container.Checked = value;

            return this;
        }

        /// <summary>
        /// The label shown when the Switch is not checked.
        /// </summary>
        public SwitchMessagesSettingsBuilder Unchecked(string value)
        {
            container.Unchecked = value;

            return this;
        }
    }
}
