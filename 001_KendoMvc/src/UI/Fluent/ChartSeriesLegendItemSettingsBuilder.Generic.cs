namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Linq.Expressions;
    using Kendo.Mvc.Infrastructure;
    using Kendo.Mvc.Extensions;

    
	using Kendo.Mvc.UI;

	
	
	/// <summary>
	/// Fluent builder for one series' legend item. The area, highlight, line and markers sections
	/// each get their own builder over the matching child settings of this item.
	/// </summary>
	public  class ChartSeriesLegendItemSettingsBuilder<T> where T: class 
						{
		public ChartSeriesLegendItemSettingsBuilder(ChartSeriesLegendItemSettings<T> container)
		{
			Container = container;
		}

		protected ChartSeriesLegendItemSettings<T> Container
        {
           get; private set;
        }

		
		/// <param name="configurator">The configurator for the series legend item label settings.</param>
		public  ChartSeriesLegendItemSettingsBuilder<T> Area(Action<ChartSeriesLegendItemAreaSettingsBuilder<T>> configurator) 
		{
			// Chart is copied to the child before the configurator runs, so the area settings
			// refer to the same chart as this item. Highlight, Line and Markers follow the same
			// order.
			Container.Area.Chart = Container.Chart;
			configurator(new ChartSeriesLegendItemAreaSettingsBuilder<T>(Container.Area));
			return this;
		}

		
		/// <param name="value">Specifies the mouse cursor displayed when the mouse hovers over the series label hit area.
		/// Follows the CSS syntax for the <code>cursor</code> property.</param>
		public  ChartSeriesLegendItemSettingsBuilder<T> Cursor(string value) 
		{
			
			// Stored as given; no CSS syntax check happens here.
			Container.Cursor = value;
			
			return this;
		}

		
		/// <param name="configurator">Specifies the various properties which affect how series are highlighted when the series legend item is hovered.</param>
		public  ChartSeriesLegendItemSettingsBuilder<T> Highlight(Action<ChartSeriesLegendItemHighlightSettingsBuilder<T>> configurator) 
		{
			Container.Highlight.Chart = Container.Chart;
			configurator(new ChartSeriesLegendItemHighlightSettingsBuilder<T>(Container.Highlight));
			return this;
		}

		
		/// <param name="configurator">The configurator for the visual representation of the series line. Applies for line and area series.</param>
		public  ChartSeriesLegendItemSettingsBuilder<T> Line(Action<ChartSeriesLegendItemLineSettingsBuilder<T>> configurator) 
		{
			Container.Line.Chart = Container.Chart;
			configurator(new ChartSeriesLegendItemLineSettingsBuilder<T>(Container.Line));
			return this;
		}

		
		/// <param name="configurator">The configurator for the series legend item symbol settings.</param>
		public  ChartSeriesLegendItemSettingsBuilder<T> Markers(Action<ChartSeriesLegendItemMarkersSettingsBuilder<T>> configurator) 
		{
			Container.Markers.Chart = Container.Chart;
			configurator(new ChartSeriesLegendItemMarkersSettingsBuilder<T>(Container.Markers));
			return this;
		}

		
		/// <param name="handler">The name of a JavaScript function which returns a Drawing Element object for the visual representation of the legend item. Sample: "mySeriesVisual".</param>
		public  ChartSeriesLegendItemSettingsBuilder<T> Visual(string handler) 
		{
			
				// Unlike the markers options, Visual has no fixed-value pair here. A later Visual
				// call of either overload replaces this descriptor.
				Container.Visual = new ClientHandlerDescriptor { HandlerName= handler };
			
			return this;
		}

		public  ChartSeriesLegendItemSettingsBuilder<T> Visual(System.Func<object, object> handler) 
		{
			
				Container.Visual = new ClientHandlerDescriptor { TemplateDelegate = handler };
			
			return this;
		}

		
		/// <param name="value">The type of the legend item. Supported types:<code>default</code>and <code>group</code>. If the type of the item is "group", the legend items of all series from the same group will be grouped.</param>
		public  ChartSeriesLegendItemSettingsBuilder<T> Type(ChartLegendItemType value) 
		{
			
			// Stored as given. With the group type, legend items of series in the same group are
			// merged.
			Container.Type = value;
			
			return this;
		}
	
    }
}
