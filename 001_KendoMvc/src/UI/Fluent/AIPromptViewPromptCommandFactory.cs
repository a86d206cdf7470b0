using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent API for configuring AIPromptView prompt commands.
    /// </summary>
    public class AIPromptViewPromptCommandFactory : IHideObjectMembers
    {
        /// <summary>
        /// The list is held by reference, so every command added here lands in the caller's list;
        /// the factory never copies it.
        /// </summary>
        private readonly List<AIPromptViewPromptCommand> container;

        /// <summary>
        /// Initializes a new instance of the <see cref="AIPromptViewPromptCommandFactory"/> class.
        /// </summary>
        /// <param name="container">The prompt commands.</param>
        public AIPromptViewPromptCommandFactory(List<AIPromptViewPromptCommand> container)
        {
            this.container = container;
        }
        /// <summary>
        /// Adds a new prompt command.
        /// </summary>
        public virtual AIPromptViewPromptCommandBuilder Add()
        {
            var promptCommand = new AIPromptViewPromptCommand();

            // The command is appended before its builder is returned, so it stays in the list even
            // if the caller sets nothing on it.
            container.Add(promptCommand);

            return new AIPromptViewPromptCommandBuilder(promptCommand);
        }
    }
}
