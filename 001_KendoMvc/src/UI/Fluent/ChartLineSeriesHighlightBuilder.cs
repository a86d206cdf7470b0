/*
 * Highlight builder for line series that adds nothing to the shared series-highlight builder it
 * extends.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using Microsoft.AspNetCore.Routing;
    using Microsoft.AspNetCore.Mvc.Rendering;

    using Infrastructure;

    public class ChartLineSeriesHighlightBuilder : ChartSeriesHighlightBuilder
    {
        public ChartLineSeriesHighlightBuilder(ChartSeriesHighlight highlight) : base(highlight)
        {
        }
    }
}
