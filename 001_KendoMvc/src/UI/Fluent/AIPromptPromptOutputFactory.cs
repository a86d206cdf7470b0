using System.Collections.Generic;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent manager for configuring the <see cref="AIPromptPromptOutput"/>.
    /// </summary>
    public class AIPromptPromptOutputFactory : IHideObjectMembers
    {
        private readonly List<AIPromptPromptOutput> container;

        /// <summary>
        /// Initializes a new instance of the <see cref="AIPromptPromptOutputFactory"/> class.
        /// </summary>
        public AIPromptPromptOutputFactory(List<AIPromptPromptOutput> container)
        {
            this.container = container;
        }

        public virtual AIPromptPromptOutputBuilder Add()
        {
            var item = new AIPromptPromptOutput();

            // The output is added before it is configured, so a bare Add() still leaves an empty
            // entry in the list.
            container.Add(item);

            return new AIPromptPromptOutputBuilder(item);
        }
    }
}
