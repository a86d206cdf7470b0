namespace Kendo.Mvc.UI.Fluent
{
    using System.Linq.Expressions;
    using Kendo.Mvc.Infrastructure;
    using Kendo.Mvc.Extensions;

    
	using Kendo.Mvc.UI;

	
	
	/// <summary>
	/// Fluent builder for the mean line of boxPlot and bulletChart series. There are no handler
	/// variants, so a repeated call simply overwrites the earlier value.
	/// </summary>
	public  class ChartSeriesMeanSettingsBuilder<T> where T: class 
						{
		public ChartSeriesMeanSettingsBuilder(ChartSeriesMeanSettings<T> container)
		{
			Container = container;
		}

		protected ChartSeriesMeanSettings<T> Container
        {
           get; private set;
        }

		
		/// <param name="value">The color of the mean line of the 'boxPlot' and 'bulletChart' series.</param>
		public  ChartSeriesMeanSettingsBuilder<T> Color(string value) 
		{
			
			Container.Color = value;
			
			return this;
		}

		
		/// <param name="value">The dash type of the mean line of the 'boxPlot' and 'bulletChart' series. For supported dash types, refer to <see cref="ChartDashType" />.</param>
		public  ChartSeriesMeanSettingsBuilder<T> DashType(ChartDashType value) 
		{
			
			Container.DashType = value;
			
			return this;
		}

		
		/// <param name="value">The opacity of the mean line of the 'boxPlot' and 'bulletChart' series.</param>
		public  ChartSeriesMeanSettingsBuilder<T> Opacity(double value) 
		{
			
			// Stored as given, without clamping to any range.
			Container.Opacity = value;
			
			return this;
		}

		
		/// <param name="value">The width of the mean line of the 'boxPlot' and 'bulletChart' series.</param>
		public  ChartSeriesMeanSettingsBuilder<T> Width(double value) 
		{
			
			Container.Width = value;
			
			return this;
		}
	
    }
}
