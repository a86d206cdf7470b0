/*
 * Appends items to a list owned by its caller. Each Add call creates a new item, appends it at the
 * end even if it is never configured, and returns a builder over that item.
 */
namespace Kendo.Mvc.UI.Fluent
{
	using System.Collections.Generic;
	using System.IO;

	public class AppBarItemFactory : IHideObjectMembers
	{
		private readonly List<AppBarItem> container;

		public AppBarItemFactory(List<AppBarItem> container)
		{
			this.container = container;
		}

		public virtual AppBarItemBuilder Add()
		{
			var item = new AppBarItem();

			container.Add(item);

			return new AppBarItemBuilder(item);
		}
	}
}
