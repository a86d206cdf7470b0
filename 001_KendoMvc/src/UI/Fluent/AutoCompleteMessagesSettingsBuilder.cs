namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent API for configuring <see cref="AutoCompleteMessagesSettings"/>.
    /// </summary>
    public class AutoCompleteMessagesSettingsBuilder 
    {
        /// <summary>
        /// Each call overwrites the earlier message text on the given settings and returns the
        /// builder for chaining.
        /// </summary>
        public AutoCompleteMessagesSettingsBuilder(AutoCompleteMessagesSettings container)
        {
            Container = container;
        }

        protected AutoCompleteMessagesSettings Container
        {
            get;
            private set;
        }

        /// <summary>
        /// Configures the Clear message.
        /// </summary>
        public AutoCompleteMessagesSettingsBuilder Clear(string value)
        {
            Container.Clear = value;
            return this;
        }

        /// <summary>
        /// Configures the NoData message.
        /// </summary>
        public AutoCompleteMessagesSettingsBuilder NoData(string value)
        {
            Container.NoData = value;
            return this;
        }
    }

}
