namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// The fluent API for adding block buttons inside the FAB widget
    /// </summary>
    public class FloatingActionButtonItemFactory : IHideObjectMembers
    {
        private readonly List<FloatingActionButtonItem> container;

        /// <summary>
        /// Initializes a new instance of the <see cref="FloatingActionButtonItemFactory"/> class.
        /// </summary>
        /// <param name="container">The inner collection to wich items will be added.</param>
        public FloatingActionButtonItemFactory(List<FloatingActionButtonItem> container)
        {
            // The list is held by reference, so Add writes straight into the owner's item
            // collection.
            this.container = container;
        }

        /// <exclude />
        Type IHideObjectMembers.GetType()
        {
            return this.GetType();
        }

        /// <summary>
        /// Adds the FAB item configured with the fluent API
        /// </summary>
        public virtual FloatingActionButtonItemBuilder Add()
        {
            var item = new FloatingActionButtonItem();

            // The item joins the list before any option is set, so it is kept even if the returned
            // builder is never used. The builder then edits this same instance.
            container.Add(item);

            return new FloatingActionButtonItemBuilder(item);
        }
    }
}
