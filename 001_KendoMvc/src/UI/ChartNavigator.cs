/*
 * Holds the options of a stock chart navigator: its own series list, visibility, position, initial
 * selection, drag hint and category axis. The constructor fixes the owning chart, view context and
 * URL generator. Serialization is handed to a navigator serializer bound to this instance.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;
    using Microsoft.AspNetCore.Mvc.Rendering;

    /// <summary>
    /// The navigator of a stock chart: a small chart under the main one whose selected date range
    /// the main chart shows.
    /// </summary>
    public class ChartNavigator<T> where T : class
    {
        public ChartNavigator(Chart<T> chart, ViewContext viewContext, IUrlGenerator urlGenerator)
        {
            Chart = chart;
            ViewContext = viewContext;
            UrlGenerator = urlGenerator;
            // The series list starts empty so callers can add to it, and the serializer leaves out
            // the series key while it stays empty.
            Series = new List<ChartSeries<T>>();
        }

        public Chart<T> Chart { get; private set; }

        public ViewContext ViewContext { get; private set; }

        public IUrlGenerator UrlGenerator { get; private set; }

        public IList<ChartSeries<T>> Series { get; private set; }

        public bool? Visible { get; set; }

        public ChartNavigatorPosition? Position { get; set; }

        public ChartNavigatorSelection Select { get; } = new ChartNavigatorSelection();

        public ChartNavigatorHint Hint { get; } = new ChartNavigatorHint();

        public StockChartNavigatorCategoryAxisSettings<T> CategoryAxis { get; } = new StockChartNavigatorCategoryAxisSettings<T>();

        public IChartSerializer CreateSerializer()
        {
            return new ChartNavigatorSerializer<T>(this);
        }
    }
}
