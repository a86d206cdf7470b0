namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Fluent factory that appends new toolbar items to a list supplied by the caller.
    /// </summary>
    public class AIPromptToolbarItemFactory : IHideObjectMembers
    {
        private readonly List<AIPromptToolbarItem> container;

        /// <summary>
        /// Initializes a new instance of the <see cref="AIPromptToolbarItemFactory"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        public AIPromptToolbarItemFactory(List<AIPromptToolbarItem> container)
        {
            this.container = container;
        }

        /// <summary>
        /// Adds the AIPrompt toolbar item to the container.
        /// </summary>
        public virtual AIPromptToolbarItemBuilder Add()
        {
            var item = new AIPromptToolbarItem();
            
            // The item is added before its builder is returned, so it stays in the list even if
            // left unconfigured; each call appends a new item.
            container.Add(item);

            return new AIPromptToolbarItemBuilder(item);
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
