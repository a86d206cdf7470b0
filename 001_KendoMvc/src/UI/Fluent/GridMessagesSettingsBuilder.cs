/*
 * Splits the grid's message configuration into two sub-builders, one for command texts and one for
 * AI assistant texts. Each method wraps the matching settings object in a new builder, hands it to
 * the caller's delegate and returns this, so both parts can be configured in one chain.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures the grid's messages: the texts of its commands and of its AI assistant.
    /// </summary>
    public class GridMessagesSettingsBuilder : IHideObjectMembers
    {
        private readonly GridMessagesCommandsSettings commands;
        private readonly GridMessagesAISettings ai;

        public GridMessagesSettingsBuilder(GridMessagesCommandsSettings commands, GridMessagesAISettings ai)
        {
            this.commands = commands;
            this.ai = ai;
        }

        public GridMessagesSettingsBuilder Commands(Action<GridMessagesCommandsSettingsBuilder> configurator)
        {
            configurator(new GridMessagesCommandsSettingsBuilder(commands));
            return this;
        }

        public GridMessagesSettingsBuilder AI(Action<GridMessagesAISettingsBuilder> configurator)
        {
            configurator(new GridMessagesAISettingsBuilder(ai));
            return this;
        }
    }
}
