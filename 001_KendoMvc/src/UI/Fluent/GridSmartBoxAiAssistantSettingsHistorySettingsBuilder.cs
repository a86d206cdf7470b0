/*
 * Fluent builder for the AI assistant's history settings, writing Size and TimestampFormat into
 * the container given to it and returning itself for chaining.
 */
namespace Kendo.Mvc.UI.Fluent
{
    public class GridSmartBoxAiAssistantSettingsHistorySettingsBuilder<T> where T : class
    {
        public GridSmartBoxAiAssistantSettingsHistorySettingsBuilder(GridSmartBoxAiAssistantSettingsHistorySettings<T> container)
        {
            Container = container;
        }

        protected GridSmartBoxAiAssistantSettingsHistorySettings<T> Container
        {
            get;
            private set;
        }

        /// <summary>
        /// Size is taken as a double and stored unchecked, so zero or negative values pass through.
        /// </summary>
        public GridSmartBoxAiAssistantSettingsHistorySettingsBuilder<T> Size(double value)
        {
            Container.Size = value;

            return this;
        }

        public GridSmartBoxAiAssistantSettingsHistorySettingsBuilder<T> TimestampFormat(string value)
        {
            Container.TimestampFormat = value;

            return this;
        }
    }
}
