namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Fluent factory that appends new views to a list supplied by the caller.
    /// </summary>
    public class AIPromptViewFactory : IHideObjectMembers
    {
        private readonly List<AIPromptView> container;

        /// <summary>
        /// Initializes a new instance of the <see cref="AIPromptViewFactory"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        public AIPromptViewFactory(List<AIPromptView> container)
        {
            this.container = container;
        }

        /// <summary>
        /// Adds the AIPrompt view to the container.
        /// </summary>
        public virtual AIPromptViewBuilder Add()
        {
            var item = new AIPromptView();
            
            // The view is added before its builder is returned, so it stays in the list even if
            // left unconfigured; views are kept in the order they were added.
            container.Add(item);

            return new AIPromptViewBuilder(item);
        }

        /// <summary>
        /// Explicit implementation keeps GetType off the fluent surface while still returning the
        /// runtime type.
        /// </summary>
        Type IHideObjectMembers.GetType()
        {
            return GetType();
        }
    }
}
