/*
 * Fluent builder that writes the border color and width of point markers into the settings object
 * it is given; each call sets properties on that object and returns the same builder, so calls
 * chain. Each value has a fixed form and a handler form, and the two are kept exclusive: whichever
 * form was called last is the only one left set.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Linq.Expressions;
    using Kendo.Mvc.Infrastructure;
    using Kendo.Mvc.Extensions;

    
	using Kendo.Mvc.UI;

	
	
	public  class ChartSeriesMarkersBorderSettingsBuilder<T> where T: class 
						{
		/// <summary>
		/// Every later call writes into this container and no null check is made, so a null
		/// container fails at the first setter, not here.
		/// </summary>
		public ChartSeriesMarkersBorderSettingsBuilder(ChartSeriesMarkersBorderSettings<T> container)
		{
			Container = container;
		}

		protected ChartSeriesMarkersBorderSettings<T> Container
        {
           get; private set;
        }

		
		/// <param name="value">The border color of the point markers.</param>
		public  ChartSeriesMarkersBorderSettingsBuilder<T> Color(string value) 
		{
			// Clearing the handler first means Color("red") after ColorHandler("fn") leaves only
			// the fixed color "red" set.
			Container.ColorHandler = null;

			
				Container.Color = value;
			
			return this;
		}
		
		public  ChartSeriesMarkersBorderSettingsBuilder<T> ColorHandler(string handler) 
		{
			
				// The fixed color is dropped so the handler is the only source of the color; the
				// name is stored as given, unchecked.
				Container.Color = null;
			Container.ColorHandler = new ClientHandlerDescriptor { HandlerName = handler };
			return this;
		}
	
		public  ChartSeriesMarkersBorderSettingsBuilder<T> ColorHandler(System.Func<object, object> handler) 
		{
			
				Container.Color = null;
			// Same as the string overload, except the descriptor carries a delegate instead of a
			// function name.
			Container.ColorHandler = new ClientHandlerDescriptor { TemplateDelegate = handler };
			return this;
		}
	

		
		/// <param name="value">The stroke width of the point markers.</param>
		public  ChartSeriesMarkersBorderSettingsBuilder<T> Width(double value) 
		{
			Container.WidthHandler = null;

			
				Container.Width = value;
			
			return this;
		}
		
		public  ChartSeriesMarkersBorderSettingsBuilder<T> WidthHandler(string handler) 
		{
			
				// Assigning null shows Width is nullable, so after this call Width is unset rather
				// than zero.
				Container.Width = null;
			Container.WidthHandler = new ClientHandlerDescriptor { HandlerName = handler };
			return this;
		}
	
		public  ChartSeriesMarkersBorderSettingsBuilder<T> WidthHandler(System.Func<object, object> handler) 
		{
			
				Container.Width = null;
			Container.WidthHandler = new ClientHandlerDescriptor { TemplateDelegate = handler };
			return this;
		}
	
    }
}
