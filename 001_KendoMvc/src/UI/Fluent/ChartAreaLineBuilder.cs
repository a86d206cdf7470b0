/*
 * Keeps its own typed reference to the same ChartAreaLine handed to the base builder, so the
 * area-only Opacity and Style settings are written onto that one object.
 */
namespace Kendo.Mvc.UI.Fluent
{
    public class ChartAreaLineBuilder : ChartLineBuilderBase
    {
        private readonly ChartAreaLine line;

        public ChartAreaLineBuilder(ChartAreaLine chartLine) : base(chartLine)
        {
            line = chartLine;
        }

        public ChartAreaLineBuilder Opacity(double opacity)
        {
            line.Opacity = opacity;

            return this;
        }

        public ChartAreaLineBuilder Style(ChartAreaStyle style)
        {
            line.Style = style;

            return this;
        }
    }
}
