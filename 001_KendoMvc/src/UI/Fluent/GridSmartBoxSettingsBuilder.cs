/*
 * Configures the grid's smart box. Plain values are written onto its settings object, while the
 * history, the AI assistant settings and the events are each wrapped in a sub-builder and passed
 * to a caller-supplied delegate. All methods return the same builder for chaining.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures the grid's smart box: its placeholder, mode, history, AI assistant and events.
    /// </summary>
    public class GridSmartBoxSettingsBuilder<T> : IHideObjectMembers where T : class
    {
        private readonly GridSmartBoxSettings<T> container;

        public GridSmartBoxSettingsBuilder(GridSmartBoxSettings<T> settings)
        {
            container = settings;
        }

        public GridSmartBoxSettingsBuilder<T> Placeholder(string value)
        {
            container.Placeholder = value;
            return this;
        }

        public GridSmartBoxSettingsBuilder<T> ActiveMode(SmartBoxActiveMode value)
        {
            container.ActiveMode = value;
            return this;
        }

        public GridSmartBoxSettingsBuilder<T> History(Action<GridSmartBoxHistorySettingsBuilder<T>> configurator)
        {
            configurator(new GridSmartBoxHistorySettingsBuilder<T>(container.History));
            return this;
        }

        public GridSmartBoxSettingsBuilder<T> AiAssistantSettings(Action<GridSmartBoxAiAssistantSettingsSettingsBuilder<T>> configurator)
        {
            // Copies the smart box's Grid reference onto the AI assistant settings before the
            // caller's delegate runs, so both settings objects point to the same grid. If this
            // method is never called, that reference is not set here.
            container.AiAssistantSettings.Grid = container.Grid;
            configurator(new GridSmartBoxAiAssistantSettingsSettingsBuilder<T>(container.AiAssistantSettings));
            return this;
        }

        public GridSmartBoxSettingsBuilder<T> Events(Action<GridSmartBoxEventBuilder> configurator)
        {
            configurator(new GridSmartBoxEventBuilder(container.Events));
            return this;
        }
    }
}
