namespace Kendo.Mvc.UI.Fluent
{
    public class ChartPieSeriesHighlightBuilder : ChartSeriesHighlightBuilder
    {
       public ChartPieSeriesHighlightBuilder(ChartSeriesHighlight highlight)
            : base(highlight)
        {
        }

       /// <summary>
       /// Sets the Border width built-in Kendo UI Chart Item options
       /// </summary>
       public ChartPieSeriesHighlightBuilder Border(int width)
       {
           // Passes a null color, so any border color set before is cleared.
           return Border(width, null);
       }

       /// <summary>
       /// Sets the Border width and color built-in Kendo UI Chart Item options
       /// </summary>
       public ChartPieSeriesHighlightBuilder Border(int width, string color)
       {
           // Edits the highlight's existing border in place instead of replacing it, so its other
           // border settings stay.
           Highlight.Border.Width = width;
           Highlight.Border.Color = color;

           return this;
       }

       /// <summary>
       /// Sets the ChartBorder configuration
       /// </summary>
       /// <param name="configurator">Configures the Chart Border.</param>
       public ChartPieSeriesHighlightBuilder Border(System.Action<ChartBorderBuilder> configurator)
       {
           // The configurator works on that same border object, so it can be combined with the
           // overloads above in either order.
           configurator(new ChartBorderBuilder(Highlight.Border));

           return this;
       }

       /// <summary>
       /// Sets the Opacity built-in Kendo UI Chart Item options
       /// </summary>
       public ChartPieSeriesHighlightBuilder Opacity(double opacity)
       {
           Highlight.Opacity = opacity;

           return this;
       }

       /// <summary>
       /// Sets the Color built-in Kendo UI Chart Item options
       /// </summary>
       public ChartPieSeriesHighlightBuilder Color(string color)
       {
           Highlight.Color = color;

           return this;
       }

    }
}
