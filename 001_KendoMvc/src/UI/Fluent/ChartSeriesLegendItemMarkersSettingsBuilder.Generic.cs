namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Linq.Expressions;
    using Kendo.Mvc.Infrastructure;
    using Kendo.Mvc.Extensions;

    
	using Kendo.Mvc.UI;

	
	
	/// <summary>
	/// Fluent builder over a legend item markers settings object. Each call writes straight into
	/// that object and returns this builder, so calls chain.
	/// </summary>
	public  class ChartSeriesLegendItemMarkersSettingsBuilder<T> where T: class 
						{
		public ChartSeriesLegendItemMarkersSettingsBuilder(ChartSeriesLegendItemMarkersSettings<T> container)
		{
			Container = container;
		}

		/// <summary>
		/// Subclasses can read it, but it is fixed after construction, so every call on one builder
		/// edits the same settings object.
		/// </summary>
		protected ChartSeriesLegendItemMarkersSettings<T> Container
        {
           get; private set;
        }

		
		/// <param name="value">The background of the legend item symbol.</param>
		public  ChartSeriesLegendItemMarkersSettingsBuilder<T> Background(string value) 
		{
			// A fixed background and a background handler exclude each other. Because each clears
			// the other first, the last call wins: BackgroundHandler("f") then Background("red")
			// leaves only Background set.
			Container.BackgroundHandler = null;

			
				Container.Background = value;
			
			return this;
		}
		
		public  ChartSeriesLegendItemMarkersSettingsBuilder<T> BackgroundHandler(string handler) 
		{
			
				// Clearing the fixed value leaves only the handler set, the mirror of Background.
				Container.Background = null;
			Container.BackgroundHandler = new ClientHandlerDescriptor { HandlerName = handler };
			return this;
		}
	
		public  ChartSeriesLegendItemMarkersSettingsBuilder<T> BackgroundHandler(System.Func<object, object> handler) 
		{
			
				Container.Background = null;
			Container.BackgroundHandler = new ClientHandlerDescriptor { TemplateDelegate = handler };
			return this;
		}
	

		
		/// <param name="configurator">The configurator for the border of the legend item symbol.</param>
		public  ChartSeriesLegendItemMarkersSettingsBuilder<T> Border(Action<ChartSeriesLegendItemMarkersBorderSettingsBuilder<T>> configurator) 
		{
			// Pass the parent's Chart to the border settings before the configurator runs, so the
			// nested builder already sees the same chart.
			Container.Border.Chart = Container.Chart;
			configurator(new ChartSeriesLegendItemMarkersBorderSettingsBuilder<T>(Container.Border));
			return this;
		}

		
		/// <param name="value">The border radius of the legend item. Specifies the radius of the rounded corner arc.</param>
		public  ChartSeriesLegendItemMarkersSettingsBuilder<T> BorderRadius(double value) 
		{
			
			Container.BorderRadius = value;
			
			return this;
		}

		
		/// <param name="value">Specifies whether the legend item is visible. When set to <code>false</code> the series will not be rendered and will be excluded from the legend.</param>
		public  ChartSeriesLegendItemMarkersSettingsBuilder<T> Visible(bool value) 
		{
			// Same rule as Background: a fixed Visible discards any VisibleHandler set earlier.
			Container.VisibleHandler = null;

			
				Container.Visible = value;
			
			return this;
		}
		
		public  ChartSeriesLegendItemMarkersSettingsBuilder<T> VisibleHandler(string handler) 
		{
			
				Container.Visible = null;
			Container.VisibleHandler = new ClientHandlerDescriptor { HandlerName = handler };
			return this;
		}
	
		public  ChartSeriesLegendItemMarkersSettingsBuilder<T> VisibleHandler(System.Func<object, object> handler) 
		{
			
				Container.Visible = null;
			Container.VisibleHandler = new ClientHandlerDescriptor { TemplateDelegate = handler };
			return this;
		}
	

		
		/// <param name="handler">The name of a JavaScript function which returns a Drawing Element object for the visual representation of the legend item. Sample: "mySeriesVisual".</param>
		public  ChartSeriesLegendItemMarkersSettingsBuilder<T> Visual(string handler) 
		{
			
				// Visual has no fixed-value counterpart, so a later call, by name or by delegate,
				// replaces this descriptor.
				Container.Visual = new ClientHandlerDescriptor { HandlerName= handler };
			
			return this;
		}

		public  ChartSeriesLegendItemMarkersSettingsBuilder<T> Visual(System.Func<object, object> handler) 
		{
			
				Container.Visual = new ClientHandlerDescriptor { TemplateDelegate = handler };
			
			return this;
		}

		
		/// <param name="value">The type of the legend item symbol. For available options refer to <see cref="ChartMarkerShape" />. When this option is not set, the symbol of the legend marker matches the corresponding series marker symbol.</param>
		public  ChartSeriesLegendItemMarkersSettingsBuilder<T> Type(ChartMarkerShape value) 
		{
			// Setting a fixed shape drops any TypeHandler, and TypeHandler sets Type back to null,
			// so only one of the two is ever held.
			Container.TypeHandler = null;

			
				Container.Type = value;
			
			return this;
		}
		
		public  ChartSeriesLegendItemMarkersSettingsBuilder<T> TypeHandler(string handler) 
		{
			
				Container.Type = null;
			Container.TypeHandler = new ClientHandlerDescriptor { HandlerName = handler };
			return this;
		}
	
		public  ChartSeriesLegendItemMarkersSettingsBuilder<T> TypeHandler(System.Func<object, object> handler) 
		{
			
				Container.Type = null;
			Container.TypeHandler = new ClientHandlerDescriptor { TemplateDelegate = handler };
			return this;
		}
	
    }
}
