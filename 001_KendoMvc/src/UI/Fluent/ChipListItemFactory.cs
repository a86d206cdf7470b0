/*
 * Appends chip items to the list it was given, such as a ChipList's Items. Each Add creates a new
 * ChipListItem, adds it at the end and returns a builder for that item.
 */
using System;
using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    public class ChipListItemFactory : IHideObjectMembers
    {
        private IList<ChipListItem> container;

        public ChipListItemFactory(List<ChipListItem> container)
        {
            this.container = container;
        }

        public virtual ChipListItemBuilder Add()
        {
            var item = new ChipListItem();

            container.Add(item);

            return new ChipListItemBuilder(item);
        }

        Type IHideObjectMembers.GetType()
        {
            return GetType();
        }
    }
}
