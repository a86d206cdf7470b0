/*
 * Fluent builder that records the border color and width of point markers, again described as
 * animation values, in a container supplied at construction. Each method writes into that
 * container and returns the builder so calls can chain. Color and width each come as a fixed value
 * or a handler, and setting one form clears the other, so only the most recent form survives.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Linq.Expressions;
    using Kendo.Mvc.Infrastructure;
    using Kendo.Mvc.Extensions;

    
	using Kendo.Mvc.UI;

	
	
	public  class ChartSeriesMarkersToBorderSettingsBuilder<T> where T: class 
						{
		public ChartSeriesMarkersToBorderSettingsBuilder(ChartSeriesMarkersToBorderSettings<T> container)
		{
			// The builder keeps this container for its whole life and never checks it for null.
			Container = container;
		}

		protected ChartSeriesMarkersToBorderSettings<T> Container
        {
           get; private set;
        }

		
		/// <param name="value">The animation border color of the point markers.</param>
		public  ChartSeriesMarkersToBorderSettingsBuilder<T> Color(string value) 
		{
			// Called after ColorHandler, this removes the handler; e.g. ColorHandler("fn"),
			// Color("red") leaves Color "red" and no handler.
			Container.ColorHandler = null;

			
				Container.Color = value;
			
			return this;
		}
		
		public  ChartSeriesMarkersToBorderSettingsBuilder<T> ColorHandler(string handler) 
		{
			
				// Drops the fixed color; the handler name goes into the descriptor unchecked, even
				// if null or empty.
				Container.Color = null;
			Container.ColorHandler = new ClientHandlerDescriptor { HandlerName = handler };
			return this;
		}
	
		public  ChartSeriesMarkersToBorderSettingsBuilder<T> ColorHandler(System.Func<object, object> handler) 
		{
			
				Container.Color = null;
			Container.ColorHandler = new ClientHandlerDescriptor { TemplateDelegate = handler };
			return this;
		}
	

		
		/// <param name="value">The animation stroke width of the point markers.</param>
		public  ChartSeriesMarkersToBorderSettingsBuilder<T> Width(double value) 
		{
			// Nulling the handler first keeps Width the single source of the stroke width.
			Container.WidthHandler = null;

			
				Container.Width = value;
			
			return this;
		}
		
		public  ChartSeriesMarkersToBorderSettingsBuilder<T> WidthHandler(string handler) 
		{
			
				// Width is cleared to null, not zero, so no fixed width remains beside the
				// handler.
				Container.Width = null;
			Container.WidthHandler = new ClientHandlerDescriptor { HandlerName = handler };
			return this;
		}
	
		public  ChartSeriesMarkersToBorderSettingsBuilder<T> WidthHandler(System.Func<object, object> handler) 
		{
			
				Container.Width = null;
			Container.WidthHandler = new ClientHandlerDescriptor { TemplateDelegate = handler };
			return this;
		}
	
    }
}
