/*
 * Fluent setup for a GridLayout component: every method writes to the wrapped Component and
 * returns the same builder, so calls chain. Items, Rows and Columns pass the caller's callback a
 * factory bound to that component. Each Add on a factory appends an entry to the matching
 * collection and returns a builder for that entry.
 */
using Kendo.Mvc.Extensions;
using System;
using Kendo.Mvc;
using Kendo.Mvc.UI.Fluent;
namespace Kendo.Mvc.UI
{
		public class GridLayoutBuilder : WidgetBuilderBase<GridLayout, GridLayoutBuilder>, IHideObjectMembers
	{
		    public GridLayoutBuilder(GridLayout component) : base(component)
		    {
		    }
		
					/// <summary>
					/// Runs the callback at once; calling Items again appends more items rather
					/// than replacing earlier ones, since each fresh factory adds to the same list.
					/// </summary>
					public GridLayoutBuilder Items(Action<GridLayoutItemFactory> configureContainers)
				{							
					var builder = new GridLayoutItemFactory(Component);
					
					configureContainers.Invoke(builder);
		
					return this;
				}
					public GridLayoutBuilder Rows(Action<GridLayoutRowFactory> configureContainers)
				{							
					var builder = new GridLayoutRowFactory(Component);
					
					configureContainers.Invoke(builder);
		
					return this;
				}
					public GridLayoutBuilder Columns(Action<GridLayoutColumnFactory> configureContainers)
				{							
					var builder = new GridLayoutColumnFactory(Component);
					
					configureContainers.Invoke(builder);
		
					return this;
				}
					public GridLayoutBuilder Width(string value)
			{
				Component.Width = value;
				return this;
			}
					public GridLayoutBuilder RowSpacing(string value)
			{
				Component.RowSpacing = value;
				return this;
			}
					public GridLayoutBuilder ColumnSpacing(string value)
			{
				Component.ColumnSpacing = value;
				return this;
			}
					public GridLayoutBuilder HorizontalAlign(HorizontalAlign value)
			{
				Component.HorizontalAlign = value;
				return this;
			}
					public GridLayoutBuilder VerticalAlign(VerticalAlign value)
			{
				Component.VerticalAlign = value;
				return this;
			}
			}
}
