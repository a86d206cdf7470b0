namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Collections.Generic;
    
    /// <summary>
    /// Fluent factory that appends new action sheet items to a list supplied by the caller, so each
    /// item lands in the component's own item collection.
    /// </summary>
    public class ActionSheetItemFactory : IHideObjectMembers
    {
        private readonly List<ActionSheetItem> container;

        /// <summary>
        /// Initializes a new instance of the <see cref="ActionSheetItemFactory" /> class.
        /// </summary>
        /// <param name="container">The container.</param>
        public ActionSheetItemFactory(List<ActionSheetItem> container)
        {
            this.container = container;
        }

        /// <summary>
        /// Adds the action sheet item to the container.
        /// </summary>
        public virtual ActionSheetItemBuilder Add()
        {
            var item = new ActionSheetItem();
            
            // The item is added before its builder is returned, so it stays in the list even if
            // the caller configures nothing; each call appends a new item, duplicates included.
            container.Add(item);

            return new ActionSheetItemBuilder(item);
        }

        /// <summary>
        /// Explicit implementation; it hides GetType from the fluent surface and still returns the
        /// runtime type.
        /// </summary>
        Type IHideObjectMembers.GetType()
        {
            return GetType();
        }
    }
}
