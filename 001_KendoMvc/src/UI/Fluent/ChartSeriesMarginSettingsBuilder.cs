namespace Kendo.Mvc.UI.Fluent
{
    using System.Linq.Expressions;
    using Kendo.Mvc.Infrastructure;
    using Kendo.Mvc.Extensions;

    
	using Kendo.Mvc.UI;

	
	
	/// <summary>
	/// Fluent builder for series margins in pixels. Each side is set on its own, and sides that are
	/// not called keep whatever the settings object already held.
	/// </summary>
	public  class ChartSeriesMarginSettingsBuilder<T> where T: class 
						{
		public ChartSeriesMarginSettingsBuilder(ChartSeriesMarginSettings<T> container)
		{
			Container = container;
		}

		protected ChartSeriesMarginSettings<T> Container
        {
           get; private set;
        }

		
		/// <param name="value">The margin size in pixels.</param>
		public  ChartSeriesMarginSettingsBuilder<T> Bottom(double value) 
		{
			
			Container.Bottom = value;
			
			return this;
		}

		
		/// <param name="value">The margin size in pixels.</param>
		public  ChartSeriesMarginSettingsBuilder<T> Left(double value) 
		{
			
			Container.Left = value;
			
			return this;
		}

		
		/// <param name="value">The margin size in pixels.</param>
		public  ChartSeriesMarginSettingsBuilder<T> Right(double value) 
		{
			
			Container.Right = value;
			
			return this;
		}

		
		/// <param name="value">The margin size in pixels.</param>
		public  ChartSeriesMarginSettingsBuilder<T> Top(double value) 
		{
			
			Container.Top = value;
			
			return this;
		}
	
    }
}
