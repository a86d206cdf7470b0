namespace Kendo.Mvc.UI.Fluent
{
    using System.Linq.Expressions;
    using Kendo.Mvc.Infrastructure;
    using Kendo.Mvc.Extensions;

    
	using Kendo.Mvc.UI;

	
	
	/// <summary>
	/// Fluent builder for the median line of boxPlot series. There are no handler variants, so a
	/// repeated call simply overwrites the earlier value.
	/// </summary>
	public  class ChartSeriesMedianSettingsBuilder<T> where T: class 
						{
		public ChartSeriesMedianSettingsBuilder(ChartSeriesMedianSettings<T> container)
		{
			Container = container;
		}

		protected ChartSeriesMedianSettings<T> Container
        {
           get; private set;
        }

		
		/// <param name="value">The color of the median line of the 'boxPlot' series.</param>
		public  ChartSeriesMedianSettingsBuilder<T> Color(string value) 
		{
			
			Container.Color = value;
			
			return this;
		}

		
		/// <param name="value">The dash type of the median line of the 'boxPlot' series. For supported dash types, refer to <see cref="ChartDashType" />.</param>
		public  ChartSeriesMedianSettingsBuilder<T> DashType(ChartDashType value) 
		{
			
			Container.DashType = value;
			
			return this;
		}

		
		/// <param name="value">The opacity of the median line of the 'boxPlot' series.</param>
		public  ChartSeriesMedianSettingsBuilder<T> Opacity(double value) 
		{
			
			// Stored as given, without clamping to any range.
			Container.Opacity = value;
			
			return this;
		}

		
		/// <param name="value">The width of the median line of the 'boxPlot' series.</param>
		public  ChartSeriesMedianSettingsBuilder<T> Width(double value) 
		{
			
			Container.Width = value;
			
			return this;
		}
	
    }
}
