namespace Kendo.Mvc.UI.Fluent
{
    using System.Web.Routing;
    using System.Web.Mvc;

    using Infrastructure;

    /// <summary>
    /// Adds no members of its own. It exposes the shared series highlight options under a
    /// line-series type.
    /// </summary>
    public class ChartLineSeriesHighlightBuilder : ChartSeriesHighlightBuilder
    {
        public ChartLineSeriesHighlightBuilder(ChartSeriesHighlight highlight) : base(highlight)
        {
        }
    }
}
