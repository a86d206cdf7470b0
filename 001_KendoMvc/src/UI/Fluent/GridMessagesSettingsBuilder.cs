namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures the grid's messages: the texts of its commands.
    /// </summary>
    public class GridMessagesSettingsBuilder : IHideObjectMembers
    {
        private readonly GridMessagesCommandsSettings commands;

        public GridMessagesSettingsBuilder(GridMessagesCommandsSettings commands)
        {
            this.commands = commands;
        }

        public GridMessagesSettingsBuilder Commands(Action<GridMessagesCommandsSettingsBuilder> configurator)
        {
            configurator(new GridMessagesCommandsSettingsBuilder(commands));
            return this;
        }
    }
}
