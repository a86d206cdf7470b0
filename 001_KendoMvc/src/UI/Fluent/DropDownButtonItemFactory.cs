/*
 * Adds drop-down button items to a list owned by the caller. Each Add appends a new item at once
 * and returns a builder bound to it, so items keep their Add order even if never configured.
 */
using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI.Fluent
{
    public class DropDownButtonItemFactory : IHideObjectMembers
    {
        private readonly List<DropDownButtonItem> container;

        public DropDownButtonItemFactory(List<DropDownButtonItem> container)
        {
            this.container = container;
        }

        /// <summary>
        /// Adds an item to the collection of items.
        /// </summary>
        public virtual DropDownButtonItemBuilder Add()
        {
            var settings = new DropDownButtonItem();

            container.Add(settings);

            return new DropDownButtonItemBuilder(settings);
        }
    }
}
