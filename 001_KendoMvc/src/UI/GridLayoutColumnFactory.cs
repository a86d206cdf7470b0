/*
 * Binds to a GridLayout; each Add creates a column, appends it to ColumnCollection so columns keep
 * call order, and returns a builder for it.
 */
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.Extensions;
namespace Kendo.Mvc.UI
{
		public class GridLayoutColumnFactory : IHideObjectMembers
		{
		    private readonly GridLayout container;
		
				public GridLayoutColumnFactory(GridLayout container)
		    {
		        this.container = container;
		    }
		
		    public virtual GridLayoutColumnBuilder Add()
		    {
		        var column = new GridLayoutColumn();
		
		        container.ColumnCollection.Add(column);
		
		        return new GridLayoutColumnBuilder(column);
		    }
		}
}
