namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    /// <summary>
    /// Defines the configuration of a context menu command.
    /// </summary>
    public interface IGridContextMenuCommand
    {
        /// <summary>
        /// Serializes the command to a dictionary
        /// </summary>
        /// <returns>The serialized representation of the command</returns>
        IDictionary<string, object> Serialize();

        /// <summary>
        /// Gets or sets the command name.
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Gets or sets the command text.
        /// </summary>
        string Text { get; set; }

        /// <summary>
        /// Gets or sets the command icon.
        /// </summary>
        string Icon { get; set; }

        /// <summary>
        /// Gets or sets the command to execute.
        /// </summary>
        string Command { get; set; }
    }
}
