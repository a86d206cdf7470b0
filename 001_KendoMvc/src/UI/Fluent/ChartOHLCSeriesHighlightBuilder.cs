/*
 * Fluent builder for an OHLC series highlight. It sets the width and colour of the highlight line
 * on the wrapped object, or hands that line to a line builder for in-place changes.
 */
using System;
namespace Kendo.Mvc.UI.Fluent
{
    using Microsoft.AspNetCore.Routing;
    using Microsoft.AspNetCore.Mvc.Rendering;

    using Infrastructure;

    public class ChartOHLCSeriesHighlightBuilder
    {
        public ChartOHLCSeriesHighlightBuilder(ChartSeriesHighlight highlight)
        {
            Highlight = highlight;
        }

        protected ChartSeriesHighlight Highlight { get; set; }


        /// <summary>
        /// Passes a null colour on, so Line(2) sets width 2 and also clears any colour set before.
        /// </summary>
        public ChartOHLCSeriesHighlightBuilder Line(int width)
        {
            return Line(width, null);
        }

        public ChartOHLCSeriesHighlightBuilder Line(int width, string color)
        {
            Highlight.Line.Width = width;
            Highlight.Line.Color = color;

            return this;
        }

        /// <summary>
        /// The builder edits Highlight.Line in place; values set here survive unless a later
        /// Line(width, …) call overwrites them.
        /// </summary>
        public ChartOHLCSeriesHighlightBuilder Line(Action<ChartAreaLineBuilder> configurator)
        {
            configurator.Invoke(new ChartAreaLineBuilder(Highlight.Line));
            return this;
        }
    }
}
