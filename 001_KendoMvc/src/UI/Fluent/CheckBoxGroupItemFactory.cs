/*
 * Adds checkbox-group items to a list supplied by the caller. Each Add appends a fresh
 * CheckBoxGroupItem, so items keep call order, and returns a builder bound to that same item.
 */
using System;
using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    public class CheckBoxGroupItemFactory : IHideObjectMembers
    {
        private IList<CheckBoxGroupItem> container;

        public CheckBoxGroupItemFactory(List<CheckBoxGroupItem> container)
        {
            this.container = container;
        }

        public virtual CheckBoxGroupItemBuilder Add()
        {
            var item = new CheckBoxGroupItem();

            container.Add(item);

            return new CheckBoxGroupItemBuilder(item);
        }

        Type IHideObjectMembers.GetType()
        {
            return GetType();
        }
    }
}
