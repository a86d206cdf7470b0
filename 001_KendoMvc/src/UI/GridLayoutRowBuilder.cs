/*
 * Wraps one GridLayoutRow from the row factory's Add so its Height can be set through a chainable
 * call.
 */
using Kendo.Mvc.Extensions;
using Kendo.Mvc;
using Kendo.Mvc.UI.Fluent;
namespace Kendo.Mvc.UI
{
		public class GridLayoutRowBuilder : IHideObjectMembers
		{
		    private readonly GridLayoutRow container;
		
		    public GridLayoutRowBuilder(GridLayoutRow container)
		    {
		        this.container = container;
		    }
		
        		public GridLayoutRowBuilder Height(string value)
			{
				container.Height = value;
				return this;
			}
						}
}
