/*
 * Binds to a GridLayout; each Add creates an item, appends it to Items in call order, and returns
 * a builder that configures it.
 */
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.Extensions;
namespace Kendo.Mvc.UI
{
		public class GridLayoutItemFactory : IHideObjectMembers
		{
		    private readonly GridLayout container;
		
				public GridLayoutItemFactory(GridLayout container)
		    {
		        this.container = container;
		    }
		
		    public virtual GridLayoutItemBuilder Add()
		    {
		        var item = new GridLayoutItem();
		
		        container.Items.Add(item);
		
		        return new GridLayoutItemBuilder(item);
		    }
		}
}
