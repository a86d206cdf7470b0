/*
 * Binds to a GridLayout; each Add creates a row, appends it to RowCollection in call order, and
 * returns a builder for setting its height.
 */
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.Extensions;
namespace Kendo.Mvc.UI
{
		public class GridLayoutRowFactory : IHideObjectMembers
		{
		    private readonly GridLayout container;
		
				public GridLayoutRowFactory(GridLayout container)
		    {
		        this.container = container;
		    }
		
		    public virtual GridLayoutRowBuilder Add()
		    {
		        var row = new GridLayoutRow();
		
		        container.RowCollection.Add(row);
		
		        return new GridLayoutRowBuilder(row);
		    }
		}
}
