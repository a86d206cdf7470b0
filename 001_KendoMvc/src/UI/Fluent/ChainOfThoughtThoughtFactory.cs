namespace Kendo.Mvc.UI.Fluent
{
    using Kendo.Mvc.Infrastructure;
    using System.Collections.Generic;

    /// <summary>
    /// Represents the fluent API factory for configuring the <see cref="ChainOfThoughtThought" />.
    /// </summary>
    public class ChainOfThoughtThoughtFactory : IHideObjectMembers
    {
        private readonly List<ChainOfThoughtThought> container;

        /// <summary>
        /// Initializes a new instance of the <see cref="ChainOfThoughtThoughtFactory" /> class.
        /// </summary>
        /// <param name="container">The container.</param>
        public ChainOfThoughtThoughtFactory(List<ChainOfThoughtThought> container)
        {
            this.container = container;
        }

        /// <summary>
        /// Adds a new thought.
        /// </summary>
        public virtual ChainOfThoughtThoughtBuilder Add()
        {
            // The thought is added to the list before any setter runs. An Add() with no further
            // calls still leaves an unconfigured thought in the widget.
            var thought = new ChainOfThoughtThought();

            container.Add(thought);

            return new ChainOfThoughtThoughtBuilder(thought);
        }
    }
}
