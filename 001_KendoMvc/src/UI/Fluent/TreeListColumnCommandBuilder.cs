/*
 * Sets the text and icon of one tree list row command. It writes directly to the command object it
 * receives, and each setter returns this builder for chaining.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures a row command of a TreeList column.
    /// </summary>
    public class TreeListColumnCommandBuilder<T> : IHideObjectMembers where T : class
    {
        private readonly TreeListColumnCommand<T> command;

        public TreeListColumnCommandBuilder(TreeListColumnCommand<T> command)
        {
            this.command = command;
        }

        public TreeListColumnCommandBuilder<T> Text(string value)
        {
            command.Text = value;
            return this;
        }

        public TreeListColumnCommandBuilder<T> Icon(Action<TreeListColumnCommandIconSettingsBuilder<T>> configurator)
        {
            // The icon builder wraps the command's own IconSettings object, so the configurator
            // edits it in place rather than replacing it.
            configurator(new TreeListColumnCommandIconSettingsBuilder<T>(command.IconSettings));
            return this;
        }
    }
}
