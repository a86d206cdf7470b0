namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the highlight of a series; the builders of each series type add their options.
    /// </summary>
    public class ChartSeriesHighlightBuilder : IHideObjectMembers
    {
        public ChartSeriesHighlightBuilder(ChartSeriesHighlight highlight)
        {
            Highlight = highlight;
        }

        protected ChartSeriesHighlight Highlight { get; private set; }

        public ChartSeriesHighlightBuilder Visible(bool visible)
        {
            Highlight.Visible = visible;
            return this;
        }
    }
}
