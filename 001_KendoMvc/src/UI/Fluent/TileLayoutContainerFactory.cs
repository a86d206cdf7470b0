/*
 * Appends tile containers to a list owned by the caller. Each Add call creates a new
 * TileLayoutContainer, puts it at the end of that list and returns a builder wrapping it, so list
 * order follows call order.
 */
using System;
using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
	public class TileLayoutContainerFactory : IHideObjectMembers
	{
		private readonly List<TileLayoutContainer> container;

		public TileLayoutContainerFactory(List<TileLayoutContainer> container)
		{
			this.container = container;
		}

		public virtual TileLayoutContainerBuilder Add()
        {
			var item = new TileLayoutContainer();
			container.Add(item);
			return new TileLayoutContainerBuilder(item);
		}

		Type IHideObjectMembers.GetType()
		{
			return base.GetType();
		}
	}
}
