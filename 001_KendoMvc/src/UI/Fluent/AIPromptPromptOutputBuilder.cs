/*
 * Writes the id, output text and prompt text of one prompt output entry onto the object it was
 * given, and each setter returns the builder so calls chain.
 */
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent interface for configuring <see cref="AIPromptPromptOutput"/>.
    /// </summary>
    public class AIPromptPromptOutputBuilder : IHideObjectMembers
    {
        /// <summary>
        /// Holds the same instance that the factory's Add put in the output list, so each setter
        /// changes that stored entry directly.
        /// </summary>
        private readonly AIPromptPromptOutput container;

        public AIPromptPromptOutputBuilder(AIPromptPromptOutput settings)
        {
            container = settings;
        }

        public AIPromptPromptOutputBuilder Id(string value)
        {
            container.Id = value;

            return this;
        }

        public AIPromptPromptOutputBuilder Output(string value)
        {
            container.Output = value;

            return this;
        }

        public AIPromptPromptOutputBuilder Prompt(string value)
        {
            container.Prompt = value;

            return this;
        }
    }
}
