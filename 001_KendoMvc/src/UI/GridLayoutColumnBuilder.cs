/*
 * Wraps one GridLayoutColumn returned by the column factory's Add, so that column's Width can be
 * set in a chain.
 */
using Kendo.Mvc.Extensions;
using Kendo.Mvc;
using Kendo.Mvc.UI.Fluent;
namespace Kendo.Mvc.UI
{
		public class GridLayoutColumnBuilder : IHideObjectMembers
		{
		    private readonly GridLayoutColumn container;
		
		    public GridLayoutColumnBuilder(GridLayoutColumn container)
		    {
		        this.container = container;
		    }
		
        		public GridLayoutColumnBuilder Width(string value)
			{
				container.Width = value;
				return this;
			}
						}
}
