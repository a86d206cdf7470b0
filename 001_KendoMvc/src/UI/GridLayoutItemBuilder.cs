/*
 * Sets placement, span, content and HTML attributes on one GridLayoutItem from the item factory,
 * returning itself from every method so calls chain.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;
namespace Kendo.Mvc.UI
{
		public class GridLayoutItemBuilder : IHideObjectMembers
		{
		    private readonly GridLayoutItem container;
		
		    public GridLayoutItemBuilder(GridLayoutItem container)
		    {
		        this.container = container;
		    }
		
        		/// <summary>
        		/// The three Content overloads write different Template properties and none clears
        		/// the others, so calling two of them leaves both set.
        		/// </summary>
        		public GridLayoutItemBuilder Content(System.Action content)
			{
				container.Template.Content = content;
				return this;
			}
					public GridLayoutItemBuilder Content(Func<object, object> content)
			{
				container.Template.InlineTemplate = content;
				return this;
			}
					public GridLayoutItemBuilder Content(string content)
			{
				container.Template.Html = content;
				return this;
			}
					/// <summary>
					/// Passing null clears a row set earlier; Column, RowSpan and ColumnSpan behave
					/// the same way.
					/// </summary>
					public GridLayoutItemBuilder Row(int? value)
			{
				container.Row = value;
				return this;
			}
					public GridLayoutItemBuilder Column(int? value)
			{
				container.Column = value;
				return this;
			}
					public GridLayoutItemBuilder RowSpan(int? value)
			{
				container.RowSpan = value;
				return this;
			}
					public GridLayoutItemBuilder ColumnSpan(int? value)
			{
				container.ColumnSpan = value;
				return this;
			}
					public GridLayoutItemBuilder HtmlAttributes(object attributes)
			{
				return HtmlAttributes(attributes.ToDictionary());
			}
		
			public GridLayoutItemBuilder HtmlAttributes(IDictionary<string, object> attributes)
			{
				// Clearing first makes this call replace earlier attributes instead of adding to
				// them: after two calls only the second set remains.
				container.HtmlAttributes.Clear();
				container.HtmlAttributes.Merge(attributes);
				return this;
			}
						}
}
