/*
 * Adds scroll view items to a list owned by the caller: each Add call appends one new
 * ScrollViewItem, then returns a builder over that same instance, so settings made later through
 * the builder show up in the list.
 */
using System.Collections.Generic;
using System.IO;

namespace Kendo.Mvc.UI.Fluent
{
	using System;

    public class ScrollViewItemFactory : IHideObjectMembers
    {
        private readonly List<ScrollViewItem> container;

        public ScrollViewItemFactory(List<ScrollViewItem> container)
        {
            this.container = container;
        }

        public virtual ScrollViewItemBuilder Add()
		{
			var addInstance = new ScrollViewItem();
            container.Add(addInstance);
			
			return new ScrollViewItemBuilder(addInstance);
		}

        Type IHideObjectMembers.GetType()
        {
            return GetType();
        }
    }
}
