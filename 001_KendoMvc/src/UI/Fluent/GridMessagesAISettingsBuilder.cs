/*
 * Sets the texts of the grid's AI assistant on a GridMessagesAISettings object held by reference.
 * Each method writes one property and returns the same builder so calls can be chained, and a text
 * left unset keeps whatever the settings object already holds.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Fluent builder for the texts of the grid's AI assistant.
    /// </summary>
    public class GridMessagesAISettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// Every setter writes straight into this instance, so the values are read from it later
        /// and not from the builder.
        /// </summary>
        private readonly GridMessagesAISettings settings;

        public GridMessagesAISettingsBuilder(GridMessagesAISettings settings)
        {
            this.settings = settings;
        }

        public GridMessagesAISettingsBuilder OutputPlaceholder(string value)
        {
            settings.OutputPlaceholder = value;
            return this;
        }

        public GridMessagesAISettingsBuilder Success(string value)
        {
            settings.Success = value;
            return this;
        }

        public GridMessagesAISettingsBuilder Error(string value)
        {
            settings.Error = value;
            return this;
        }

        public GridMessagesAISettingsBuilder InvalidSelection(string value)
        {
            settings.InvalidSelection = value;
            return this;
        }

        public GridMessagesAISettingsBuilder PromptPlaceholder(string value)
        {
            settings.PromptPlaceholder = value;
            return this;
        }
    }
}
