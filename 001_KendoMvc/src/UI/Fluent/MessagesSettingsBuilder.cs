namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures the messages of a list widget: the clear button's title and the text shown with no data.
    /// </summary>
    public class MessagesSettingsBuilder : IHideObjectMembers
    {
        private readonly MessagesSettings container;

        public MessagesSettingsBuilder(MessagesSettings settings)
        {
            container = settings;
        }

        public MessagesSettingsBuilder Clear(string value)
        {
            container.Clear = value;
            return this;
        }

        public MessagesSettingsBuilder NoData(string value)
        {
            container.NoData = value;
            return this;
        }
    }
}
